/*
 * Opens a folder with the system's default handler. The path becomes a directory file URL, the
 * shared workspace is asked to open it, and its success flag is returned.
 */
using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Services
{
    public class OpenDirectoryService : Core.Services.IOpenDirectoryService
    {
        public bool Open(string path)
        {
            return OpenFromPathString(path);
        }

        /// <summary>
        /// パスからフォルダを開く機能を提供します。
        /// </summary>
        /// <remarks>
        /// パスが指し示すフォルダを開くことができない場合はfalseを返します。
        /// </remarks>
        /// <param name="path">フォルダのパス。</param>
        /// <returns>
        /// フォルダを開くことができたことを示す値(true)。
        /// フォルダを開くことができなかったことを示す値(false)。
        /// </returns>
        public static bool OpenFromPathString(string path)
        {
            // The true argument marks the URL as a directory, so no file system lookup decides
            // that.
            var url = new NSUrl(path, true);
            return url != null && NSWorkspace.SharedWorkspace.OpenUrl(url);
        }
    }
}
