/*
 * Resolves a path to an NSUrl through the BookmarkService singleton, keyed by the directory that
 * GetDirectoryForBookmark derives from the path rather than by the path itself.
 */
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Mac.Services;
using Foundation;

namespace Elravo.UI.Mac.FileIO
{
    public class LoadUrlFromPath : ILoadUrlFromPath
    {
        public NSUrl LoadUrlFromPathString(string path)
        {
            string dir = SecurityScopedBookmarkService.GetDirectoryForBookmark(path);
            var bookmarkService = BookmarkService.GetInstance();

            return bookmarkService.LoadUrlFromPathString(dir) ?? NSUrl.FromFilename(path);      //ブックマークが無い場合はFromFilenameを使う
        
        }
    }
}
