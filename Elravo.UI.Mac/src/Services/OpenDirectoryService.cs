using Foundation;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// フォルダを開くサービスクラス
    /// </summary>
    public class OpenDirectoryService : Elravo.UI.Core.Services.IOpenDirectoryService
    {
        /// <summary>
        /// フォルダを開く
        /// </summary>
        /// <param name="path">フォルダのパス</param>
        /// <returns>成功フラグ</returns>
        public bool Open(string path)
        {
            return OpenFromPathString(path);
        }

        /// <summary>
        /// フォルダを開く
        /// </summary>
        /// <param name="path">フォルダのパス</param>
        /// <returns>成功フラグ</returns>
        public static bool OpenFromPathString(string path)
        {
            NSUrl nsUrl = new NSUrl(path, true);
            return (nsUrl != null) && AppKit.NSWorkspace.SharedWorkspace.OpenUrl(nsUrl);
        }
    }
}
