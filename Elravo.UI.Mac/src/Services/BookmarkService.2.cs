/*
 * Stores file and folder URLs as bookmark data in Bookmark.plist, keyed by caller-chosen strings,
 * and resolves them back to NSUrl. Writers read a mutable dictionary through the base class,
 * change it and write the whole dictionary back, all under one instance lock. Readers go through
 * LoadBookmark, which uses the read-only Read. Validate drops an entry whose resolved path lies
 * inside the user's Trash, and LoadUrlWithValidation runs it before resolving. The private
 * constructor means instances come only from GetInstance.
 */
using Foundation;
using global::System;
using global::System.Collections.Generic;
using global::System.Globalization;
using global::System.IO;
using global::System.Linq;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    ///     ブックマークサービス。
    /// </summary>
    public class BookmarkService : PlistServiceBase
    {
        #region Fields

        /// <summary>
        /// Shared key name that callers can pass as the key argument of SaveUrl, LoadUrl, Exists
        /// and the other key-based methods.
        /// </summary>
        public static readonly string Key_Scan = "Scan";

        /// <summary>
        /// Cached instance, filled on the first GetInstance call.
        /// </summary>
        private static BookmarkService service = null;

        /// <summary>
        /// Guards every read-modify-write of the plist. C# locks are reentrant on one thread, so
        /// RemoveUrl can call Exists, and through it LoadBookmark, which takes the same lock, while
        /// already holding it.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Name of the plist file that this service reads and writes through the base class.
        /// </summary>
        protected override string PlistName { get { return "Bookmark.plist"; } }

        #endregion Fields

        #region Constructors

        private BookmarkService()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// シングルトンインスタンスを取得
        /// </summary>
        /// <returns>シングルトンインスタンス</returns>
        public static BookmarkService GetInstance()
        {
            // Creates the instance on first use and returns that same instance on later calls.
            var instance = service ?? new BookmarkService();
            service = instance;
            return instance;
        }

        /// <summary>
        ///     指定した<see cref="NSUrl"/>をブックマークとして、ブックマークリストに追加します。
        ///     
        ///     <remarks>
        ///     1. PListのファイルパスは、"/Users/[User Name]/Library/Preferences/[ApplicationBundleIdentifier].plist"
        ///     
        ///     2. ブックマークの共キーが存在すれば、古いデータは削除し、新しく追加する。
        ///     </remarks>
        /// </summary>
        /// <param name="key"> ブックマークの共キー </param>
        /// <param name="url"> ブックマーク化する <see cref="NSUrl"/></param>
        public BookmarkError SaveUrl(string key, NSUrl url)
        {
            // Returns BookmarkError.Save when the URL cannot be turned into bookmark data or the
            // plist cannot be read, and nothing is written in either case.
            lock (lockObj)
            {
                var bookmarkData = this.ConvertToBookmark(url);
                if (bookmarkData != null)
                {
                    using (var saveData = this.ReadMutable())
                    {
                        if (saveData != null)
                        {
                            // Removing an existing entry first means a repeated key ends up
                            // holding only the new bookmark.
                            if (saveData.ContainsKey(key.ToNSString()))
                            {
                                saveData.Remove(key.ToNSString());
                            }
                            saveData.Add(key.ToNSString(), bookmarkData);
                            // The whole dictionary is written back, so entries under other keys
                            // are kept as they were read.
                            this.Write(saveData);
                            return BookmarkError.None;
                        }
                    }
                }
                return BookmarkError.Save;
            }
        }

        /// <summary>
        /// Saves several bookmarks with one read and one write of the plist. A URL that cannot be
        /// converted is skipped and the rest are still saved, with no error reported, unlike
        /// SaveUrl. The plist is written even when nothing was added, and if it cannot be read
        /// nothing is saved.
        /// </summary>
        public void SaveUrls(Dictionary<string, NSUrl> dic)
        {
            lock (lockObj)
            {
                using (var saveData = this.ReadMutable())
                {
                    if (saveData != null)
                    {
                        foreach (var pair in dic)
                        {
                            var bookmarkData = this.ConvertToBookmark(pair.Value);
                            if (bookmarkData != null)
                            {
                                if (saveData.ContainsKey(pair.Key.ToNSString()))
                                {
                                    saveData.Remove(pair.Key.ToNSString());
                                }
                                saveData.Add(pair.Key.ToNSString(), bookmarkData);
                            }
                        }
                        this.Write(saveData);
                    }
                }
            }
        }

        /// <summary>
        ///     ブックマークのキーから<see cref="NSUrl"/>インスタンスを取得する。
        ///
        ///     <remarks>
        ///         1. PListのファイルパスは、"/Users/[User Name]/Library/Preferences/[ApplicationBundleIdentifier].plist"
        /// 
        ///         2. ブックマークデータから<see cref="NSUrl"/> へ変換できない場合は、nullを返す。
        ///     </remarks>
        /// </summary>
        /// <param param name="key">ブックマークの共キー</param>
        /// <returns>ブックマークデータから抽出したNSUrlインスタンス</returns>
        public NSUrl LoadUrl(string key)
        {
            // Returns null when the key is missing, when its value is not NSData, or when the
            // bookmark no longer resolves.
            NSData bookmarkData = this.LoadBookmark(key);
            return ConvertToUrl(bookmarkData);
        }

        /// <summary>
        ///     指定したファイルがリストに存在し、システムのディレクトリでなければ取得する。
        /// </summary>
        /// <param param name="key">ブックマークの共キー</param>
        /// <returns>ブックマークデータから抽出したNSUrlインスタンス</returns>
        public NSUrl LoadUrlWithValidation(string key)
        {
            // Validate may delete the entry first, and in that case LoadUrl then returns null.
            this.Validate(key);

            return this.LoadUrl(key);
        }

        /// <summary>
        ///     PListファイルから、指定したパスの<see cref="NSUrl"/>を返す。なければ nullを返す。
        ///     
        ///     <remarks>
        ///         1. PListのファイルパスは、"/Users/[User Name]/Library/Preferences/[ApplicationBundleIdentifier].plist"
        ///     </remarks>
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>NSUrl</returns>
        public NSUrl LoadUrlFromPathString(string path)
        {
            NSUrl url = null;

            lock (this.lockObj)
            {
                using (var bookmarks = this.ReadMutable())
                {
                    if (bookmarks != null)
                    {
                        // Resolves every stored bookmark and returns the first whose resolved path
                        // equals path as an exact, case-sensitive string. Values that are not
                        // NSData, and bookmarks that do not resolve, are skipped. If several
                        // match, the one returned depends on the dictionary's enumeration order.
                        url = bookmarks.Values.Select(bookmark => ConvertToUrl(bookmark as NSData)).Where(url2 => url2 != null && url2.Path == path).FirstOrDefault();
                    }
                }
            }

            return url;
        }

        /// <summary>
        ///     ブックマークを削除する。
        ///     
        ///     <remarks>
        ///         1. PListのファイルパスは、"/Users/[User Name]/Library/Preferences/[ApplicationBundleIdentifier].plist"
        ///     </remarks>
        /// </summary>
        /// <param param name="key">ブックマークの共キー</param>
        public void RemoveUrl(string key)
        {
            lock (this.lockObj)
            {
                // Exists treats missing keys and empty data as absent, so the plist is rewritten
                // only when there is an entry to remove.
                if (this.Exists(key))
                {
                    using (var bookmarks = this.ReadMutable())
                    {
                        if (bookmarks != null)
                        {
                            bookmarks.Remove(key.ToNSString());
                            this.Write(bookmarks);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     ブックマークの存在確認をする。
        /// </summary>
        /// <param name="key">ブックマークの共キー</param>
        /// <returns>true：存在する false：存在しない</returns>
        public bool Exists(string key)
        {
            bool result = false;
            var bookmarkData = this.LoadBookmark(key);
            // Zero-length data counts as absent, and so does a value of another type, because
            // LoadBookmark casts with as.
            if ((bookmarkData != null) && (bookmarkData.Length != 0))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        ///     指定したファイルがリストに存在し、システムのディレクトリならば削除する。
        /// </summary>
        /// <param name="key"> キー。 </param>
        public void Validate(string key)
        {
            // Only bookmarks that resolve to a path inside the user's Trash, or to the Trash
            // itself, are removed. Entries that no longer resolve are kept.
            if (this.Exists(key))
            {
                var url = this.LoadUrl(key);
                if ((url != null) && this.IsExistsInTrash(url.Path))
                {
                    this.RemoveUrl(key);
                }
            }
        }

        /// <summary>
        ///     ゴミ箱があるか判定する。
        /// </summary>
        /// <param name="dirPath">ゴミ箱があるかどうか</param>
        /// <returns>ゴミ箱があればtrue、なければfalse</returns>
        private bool IsExistsInTrash(string dirPath)
        {
            NSError error;
            // Asks the file manager for the current user's Trash folder without creating it. Any
            // error leaves the path treated as outside the Trash.
            NSUrl directoryUrl = NSFileManager.DefaultManager.GetUrl(NSSearchPathDirectory.TrashDirectory, NSSearchPathDomain.User, null, false, out error);
            if ((error != null) || (directoryUrl == null))
            {
                return false;
            }

            var trashDirectory = new DirectoryInfo(directoryUrl.Path);
            if (trashDirectory == null)
            {
                return false;
            }

            // Walks from the path up through its parents, comparing full names with the Trash
            // path. With the Trash at /Users/u/.Trash, the path /Users/u/.Trash/old/doc.pdf
            // matches at its second parent, while /Users/u/Documents reaches the root with no
            // match.
            for (var info = new DirectoryInfo(dirPath); info != null; info = info.Parent)
            {
                if (info.FullName.Equals(trashDirectory.FullName))
                {
                    return true;
                }
            }
            return false;
        }

        private NSData LoadBookmark(string key)
        {
            NSData bookmarkData = null;

            lock (this.lockObj)
            {
                // Returns null when the plist cannot be read, the key is absent, or the stored
                // value is not NSData.
                using (var property = this.Read())
                {
                    if ((property != null) && property.ContainsKey(key.ToNSString()))
                    {
                        bookmarkData = property.ValueForKey(key.ToNSString()) as NSData;
                    }
                }
            }
            return bookmarkData;
        }

        private NSData ConvertToBookmark(NSUrl url)
        {
            NSError error;
            // Creates bookmark data suitable for a bookmark file, with no extra resource values
            // and no relative URL. A null result is treated as a save error by SaveUrl and skipped
            // by SaveUrls.
            var result = url.CreateBookmarkData(NSUrlBookmarkCreationOptions.SuitableForBookmarkFile, new string[0], null, out error);
            return result;
        }

        private NSUrl ConvertToUrl(NSData bookmark)
        {
            if (bookmark == null)
            {
                return null;
            }

            bool p1 = false;
            NSError error;
            // Resolves without mounting volumes, so a bookmark on an unmounted volume may fail to
            // resolve instead of mounting it. The stale flag and the error are not used, and a
            // failed resolution returns null.
            var result = NSUrl.FromBookmarkData(bookmark, NSUrlBookmarkResolutionOptions.WithoutMounting, null, out p1, out error);
            return result;
        }

        #endregion Methods
    }
}
