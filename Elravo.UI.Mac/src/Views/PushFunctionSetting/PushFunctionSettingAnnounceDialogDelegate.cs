/*
 * Window delegate that lets the announce dialog's view model veto closing. The constructor casts
 * the given view controller to the dialog's own view-controller type, so passing any other type
 * throws. If null is passed, the close check always answers true.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    /// <summary>
    /// 通知設定ダイアログデリゲートクラス
    /// </summary>
    public class PushFunctionSettingAnnounceDialogDelegate : NSWindowDelegate
    {
        /// <summary>
        /// ビューコントローラー
        /// </summary>
        private readonly PushFunctionSettingAnnounceDialogViewController controller;

        public PushFunctionSettingAnnounceDialogDelegate(ElravoViewControllerBase viewController)
        {
            controller = (PushFunctionSettingAnnounceDialogViewController)viewController;
        }

        /// <summary>
        /// ウィンドウクローズ可否
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <returns>true：可能、false：不可</returns>
        public override bool WindowShouldClose(NSObject sender)
        {
            // When controller is null, the ?? operator makes the result true. Otherwise CanClose
            // is called on its ViewModel, and a false result keeps the window open.
            return controller?.ViewModel.CanClose() ?? true;
        }
    }
}
