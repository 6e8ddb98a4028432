/*
 * Base for services that keep a single property list file. The constructor builds the file path
 * from RootDirectory and PlistName and writes an empty dictionary if no file exists there. Derived
 * classes then use Read, ReadMutable and Write, which serialise file access on a lock held by each
 * instance.
 */
using System.IO;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services.Base
{
    public abstract class PlistServiceBase
    {
        private string plistPath;

        /// <summary>
        /// Read from the base constructor, so overrides must not depend on fields that the derived
        /// constructor sets.
        /// </summary>
        protected abstract string PlistName { get; }

        protected virtual string RootDirectory
        {
            get { return new DataStoreService().GetUserApplicationDataDirectory().Path; }
        }

        /// <summary>
        /// Per-instance lock, so two service objects pointing at the same file do not block each
        /// other.
        /// </summary>
        private readonly object plistLockObj = new object();

        public PlistServiceBase()
        {
            CreatePlist();
        }

        private string CreateFilePath()
        {
            return Path.Combine(RootDirectory, PlistName);
        }

        private void CreatePlist()
        {
            plistPath = CreateFilePath();
            if (!File.Exists(plistPath))
            {
                using (var dic = new NSMutableDictionary())
                {
                    Write(dic);
                }
            }
        }

        protected void Write(NSDictionary nsDic)
        {
            if (plistPath != null)
            {
                lock (plistLockObj)
                {
                    // The false argument writes the file non-atomically.
                    nsDic.WriteToFile(plistPath, false);
                }
            }
        }

        protected NSDictionary Read()
        {
            NSDictionary nsDic = null;
            if (plistPath != null)
            {
                lock (plistLockObj)
                {
                    // Returns null when the file cannot be loaded, which callers of Read must
                    // handle.
                    nsDic = NSDictionary.FromFile(plistPath);
                }
            }
            return nsDic;
        }

        protected NSMutableDictionary ReadMutable()
        {
            NSMutableDictionary mutable = null;
            // The loaded dictionary is disposed here once its mutable copy exists; null passes
            // through as a null result.
            using (var nsDic = Read())
            {
                if (nsDic != null)
                {
                    mutable = nsDic.MutableCopy() as NSMutableDictionary;
                }
            }
            return mutable;
        }
    }
}
