/*
 * Base class for services that keep a property-list dictionary in a file under the user
 * application data directory. The constructor makes sure the file exists. Subclasses then use
 * Read, ReadMutable and Write, which load or replace the whole dictionary, so each change means
 * reading it, editing a copy and writing everything back.
 */
using Foundation;
using Elravo.UI.Core.Services;
using System.IO;

namespace Elravo.UI.Mac.Services.Base
{
    public abstract class PlistServiceBase
    {
        string plistPath = null;

        // plist可変ロック用
        private object plistLockObj = new object();

        // plistファイル名
        protected abstract string PlistName { get; }

        /// <summary>
        /// CreatePlist reads the PlistName and RootDirectory overrides while the base constructor
        /// runs, before any subclass constructor body, so those overrides must not rely on state
        /// set there.
        /// </summary>
        public PlistServiceBase()
        {
            CreatePlist();
        }

        // ルートディレクトリ
        protected virtual string RootDirectory
        {
            get { return new DataStoreService().GetUserApplicationDataDirectory().Path; }
        }

        // ファイルパス生成
        private string CreateFilePath()
        {
            return Path.Combine(RootDirectory, PlistName);
        }

        // plist作成
        private void CreatePlist()
        {
            plistPath = CreateFilePath();

            // A missing file is seeded with an empty dictionary, so the first Read returns an
            // empty dictionary instead of null.
            if (!File.Exists(plistPath))
            {
                using (var nsDic = new NSMutableDictionary())
                {
                    Write(nsDic);
                }
            }
        }

        /// <summary>
        ///   NSDictionaryをPListに書き込みます
        /// </summary>
        /// <param name="nsDic">書き込みたいNSDictionary</param>
        protected void Write(NSDictionary nsDic)
        {
            // The lock belongs to the instance, so it orders reads and writes only within the same
            // service object.
            if (plistPath != null)
            {
                lock (plistLockObj)
                {
                    nsDic.WriteToFile(plistPath, false);
                }
            }
        }

        /// <summary>
        ///   PListからのNSDictionary読み込み
        /// </summary>
        protected NSDictionary Read()
        {
            NSDictionary nsDic = null;
            if (plistPath != null)
            {
                lock (plistLockObj)
                {
                    // FromFile yields null when the file cannot be read as a dictionary, and
                    // callers must handle that.
                    nsDic = NSDictionary.FromFile(plistPath);
                }
            }

            return nsDic;
        }

        /// <summary>
        /// NSMutableDictionaryのReadを行います
        /// </summary>
        protected NSMutableDictionary ReadMutable()
        {
            NSMutableDictionary retMutableDictionary = null;
            using (var dictionary = Read())
            {
                // The immutable result is disposed once it has been copied. The caller owns the
                // returned mutable copy, which is null when Read returned null.
                if (dictionary != null) retMutableDictionary = dictionary.MutableCopy() as NSMutableDictionary;
            }
            return retMutableDictionary;
        }
    }
}
