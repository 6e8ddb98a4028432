/*
 * Brings the application to the front on the main thread, first restoring the main window if it is
 * minimized and then activating the application ahead of other apps.
 */
using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// ウィンドウ操作に対する再実装を行います
    /// </summary>
    public static class ActivateWindowService
    {
        /// <summary>
        /// ウィンドウをアクティブにします
        /// </summary>
        public static void ActivateWindow()
        {
            new NSObject().InvokeOnMainThread(() =>
            {
                var window = GetMainWindow();
                // MainWindow can be null; the null-conditional check then skips the restore, and
                // activation still runs.
                if (window?.IsMiniaturized == true)
                {
                    window.Deminiaturize(null);
                }
                // NSAppの起動前だと処理が行われないので、そのために呼び出し
                NSApplication.SharedApplication.ActivateIgnoringOtherApps(true);
            });
        }

        /// <summary>
        /// メインウィンドウを取得します
        /// </summary>
        /// <returns>メインウィンドウ</returns>
        private static NSWindow GetMainWindow()
        {
            var app = NSApplication.SharedApplication;
            return app.MainWindow;
        }
    }
}
