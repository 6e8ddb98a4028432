/*
 * Supplies the display name and icon of a directory for UI labels and images.
 */
namespace Elravo.UI.Mac.Utils
{
    /// <summary>
    /// パス等に対する操作を提供するクラス
    /// </summary>
    public static class DirectoryUtils
    {
        /// <summary>
        /// ローカライズされたディレクトリ名を取得する 
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <returns>ローカライズされたディレクトリ名(空文字の場合「フォルダが選択されていません。」</returns>
        public static string GetLocalizedDirectoryName(string dirPath)
        {
            // Null and empty are handled differently: null gives an empty string, while an empty
            // path gives the localized folder-not-selected message.
            if (dirPath == null)
            {
                return string.Empty;
            }
            if (dirPath == string.Empty)
            {
                return Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE;
            }
            Foundation.NSFileManager fileManager = new Foundation.NSFileManager();
            // Uses the file manager's display name, the localized name shown in Finder.
            return fileManager.DisplayName(dirPath);
        }

        /// <summary>
        /// ディレクトリアイコンを取得する 
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        /// <returns>ディレクトリアイコン</returns>
        public static AppKit.NSImage GetDirectoryIcon(string dirPath)
        {
            // With no path given, the icon of the bundle resource path is shown instead.
            var resourcePath = string.IsNullOrEmpty(dirPath) ? BundleResourceUtils.ResourcePath() : dirPath;
            return AppKit.NSWorkspace.SharedWorkspace.IconForFile(resourcePath);
        }
    }
}
