/*
 * Saves macOS bookmark data for file URLs in a plist keyed by string, and turns saved bookmarks
 * back into NSUrl objects. Writers (SaveUrl, SaveUrls, RemoveUrl) take lockObj, read a mutable
 * copy of the plist dictionary, change it and write the whole dictionary back. Readers go through
 * LoadBookmark, which reads the dictionary without the mutable copy. Validate drops a key whose
 * resolved path lies inside the user's Trash, and LoadUrlWithValidation runs it before loading.
 * GetInstance hands out one shared instance.
 */
using Foundation;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;
using System;
using System.IO;
using System.Linq;

namespace Elravo.UI.Mac.Services
{
    public class BookmarkService : PlistServiceBase
    {
        private static BookmarkService service = null;

        protected override string PlistName => "Bookmark.plist";

        public static readonly string Key_Scan = "Scan";

        private object lockObj = new object();

        private BookmarkService()
        {
        }
        /// <summary>
        /// Returns the cached instance and creates it on the first call; the private constructor
        /// leaves this as the only way to get one.
        /// </summary>
        public static BookmarkService GetInstance()
        {
            var retval = service ?? new BookmarkService();
            service = retval;
            return retval;
        }

        public BookmarkError SaveUrl(string key, NSUrl url)
        {
            lock (lockObj)
            {
                // The bookmark is made before the plist is read, so a URL that yields no bookmark
                // returns BookmarkError.Save and the file is left untouched.
                var bookmark = ConvertToBookmark(url);
                if (bookmark == null) { return BookmarkError.Save; }

                using (var dictionary = ReadMutable())
                {
                    if (dictionary == null) { return BookmarkError.Save; }

                    // Removing before adding means the key ends up holding only the new bookmark.
                    if (dictionary.ContainsKey(key.ToNSString()))
                    {
                        dictionary.Remove(key.ToNSString());
                    }
                    dictionary.Add(key.ToNSString(), bookmark);
                    Write(dictionary);
                    return BookmarkError.None;
                }
            }
        }

        public void SaveUrls(System.Collections.Generic.Dictionary<string, NSUrl> dic)
        {
            lock (lockObj)
            {
                using (var dictionary = ReadMutable())
                {
                    if (dictionary == null) { return; }

                    // Entries whose bookmark cannot be created are skipped, the rest are still
                    // written, and the caller is not told which were skipped.
                    foreach (var kvp in dic)
                    {
                        var bookmark = ConvertToBookmark(kvp.Value);
                        if (bookmark == null) { continue; }

                        if (dictionary.ContainsKey(kvp.Key.ToNSString()))
                        {
                            dictionary.Remove(kvp.Key.ToNSString());
                        }
                        dictionary.Add(kvp.Key.ToNSString(), bookmark);
                    }
                    // The dictionary is written once, after the loop, even when dic is empty.
                    Write(dictionary);
                }
            }
        }

        public NSUrl LoadUrl(string key)
        {
            var bookmark = LoadBookmark(key);
            return ConvertToUrl(bookmark);
        }

        public NSUrl LoadUrlWithValidation(string key)
        {
            Validate(key);

            return LoadUrl(key);
        }

        /// <summary>
        /// 指定したパスの解決用bookmarkが保存済みであればそのNSURLを返す
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public NSUrl LoadUrlFromPathString(string path)
        {
            NSUrl retval = null;

            lock (lockObj)
            {
                using (var dictionary = ReadMutable())
                {
                    if (dictionary != null)
                    {
                        // Resolves every stored bookmark and returns the first whose Path equals
                        // path by exact string comparison. For example, a bookmark resolving to
                        // "/Volumes/Data/Scan" does not match "/Volumes/Data/Scan/". The result is
                        // null when nothing matches or the plist cannot be read.
                        retval = dictionary.Values.Select(bookmark =>
                        {
                            return ConvertToUrl(bookmark as NSData);
                        }).Where(url =>
                                url?.Path == path).FirstOrDefault();
                    }
                }
            }

            return retval;
        }

        public void RemoveUrl(string key)
        {
            lock (lockObj)
            {
                // Exists takes lockObj again through LoadBookmark; C# locks are reentrant on the
                // same thread, so this does not deadlock.
                if (!Exists(key)) { return; }

                using (var dictionary = ReadMutable())
                {
                    if (dictionary == null) { return; }

                    dictionary.Remove(key.ToNSString());
                    Write(dictionary);
                }
            }
        }

        public bool Exists(string key)
        {
            bool retval = false;

            var bookmark = LoadBookmark(key);
            // A zero-length bookmark is treated as absent.
            if ((bookmark != null) && (bookmark.Length != 0))
            {
                retval = true;
            }

            return retval;
        }

        public void Validate(string key)
        {
            if (!Exists(key)) { return; }

            var url = LoadUrl(key);
            // After the entry is removed, a following LoadUrl for this key returns null.
            if (url != null && IsExistsInTrash(url.Path))
            {
                RemoveUrl(key);
            }
        }

        private bool IsExistsInTrash(string dirPath)
        {
            NSError trashUrlError;
            // Asks for the user's Trash folder with create set to false; any error makes the check
            // answer false.
            var trashUrl = NSFileManager.DefaultManager.GetUrl(
                NSSearchPathDirectory.TrashDirectory,
                NSSearchPathDomain.User,
                null,
                false,
                out trashUrlError);

            if (trashUrlError != null || trashUrl == null)
            {
                return false;
            }

            var trashDirInfo = new DirectoryInfo(trashUrl.Path);
            if (trashDirInfo == null)
            {
                return false;
            }

            // Walks from dirPath up through each parent and compares full names by ordinal string
            // equality. For example, "/Users/x/.Trash/Scans/A" checks A, then Scans, then .Trash,
            // which equals the Trash path, so the result is true.
            for (var target = new DirectoryInfo(dirPath); target != null; target = target.Parent)
            {
                if (target.FullName.Equals(trashDirInfo.FullName))
                {
                    return true;
                }
            }
            return false;
        }

        private NSData LoadBookmark(string key)
        {
            NSData bookmark = null;

            lock (lockObj)
            {
                using (var dictionary = Read())
                {
                    if (dictionary != null && dictionary.ContainsKey(key.ToNSString()))
                    {
                        bookmark = dictionary.ValueForKey(key.ToNSString()) as NSData;
                    }
                }
            }

            return bookmark;
        }

        private NSData ConvertToBookmark(NSUrl url)
        {
            // The bookmark is made with SuitableForBookmarkFile, no resource keys and no relative
            // URL; the error out value is ignored, and callers treat a null result as failure.
            NSData bookMark = url.CreateBookmarkData(NSUrlBookmarkCreationOptions.SuitableForBookmarkFile, new string[] { }, null, out NSError err);
            return bookMark;
        }

        private NSUrl ConvertToUrl(NSData bookmark)
        {
            if (bookmark == null) { return null; }

            // WithoutMounting means a bookmark on an unmounted volume is resolved without mounting
            // it; isStale and the error are ignored, so a stale bookmark is returned as resolved
            // and not rewritten.
            var u = NSUrl.FromBookmarkData(bookmark, NSUrlBookmarkResolutionOptions.WithoutMounting, null, out bool isStale, out NSError err);

            return u;
        }
    }
}
