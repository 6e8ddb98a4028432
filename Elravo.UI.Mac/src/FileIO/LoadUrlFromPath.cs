/*
 * Builds an NSUrl for a file path, preferring a bookmarked URL for the path's bookmark directory
 * and otherwise a plain file URL.
 */
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.FileIO
{
    public class LoadUrlFromPath : ILoadUrlFromPath
    {
        /// <summary>
        /// パスからブックマークしているフォルダを探して、そのファイル配下の画像にアクセスするためのNSUrlを作成するメソッド
        /// ブックマークしているフォルダ配下でなければ、Filenameで作成する
        /// </summary>
        public Foundation.NSUrl LoadUrlFromPathString(string path)
        {
            string directoryPath = SecurityScopedBookmarkService.GetDirectoryForBookmark(path);

            // A null result means no bookmark is stored for that directory, so the code falls back
            // to a file URL built from the original path.
            Foundation.NSUrl nSUrl = BookmarkService.GetInstance().LoadUrlFromPathString(directoryPath);

            //ブックマーク配下でファイルを探す(見つかったのであれば、配下のファイルへのブックマークのURLを使う
            //見つからなければ、ブックマーク配下のファイルではないので、Filenameで探す
            return nSUrl ?? Foundation.NSUrl.FromFilename(path);
        }
    }
}
