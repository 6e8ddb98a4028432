/*
 * Opens the advanced scan option dialog for one content view model and keeps the listener, so the
 * dialog can read it back through GetListener. Show builds the view controller and gives it a new
 * dialog view model that wraps this service and the content view model. It then builds a window
 * controller titled from that view model, centers the window on its screen and hands the window to
 * the base class to display.
 */
using System;
using CoreGraphics;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// 高機能スキャン設定ダイアログ サービスのMacの実装です
    /// </summary>
    public class AdvancedScanOptionSettingDialogService
        : ElravoDialogServiceBase, IAdvancedScanOptionSettingDialogService
    {
        /// <summary>
        /// ダイアログ処理の処理結果を通知するリスナー
        /// </summary>
        private IAdvancedScanOptionSettingDialogListener listener;

        /// <summary>
        /// ダイアログを表示します
        /// </summary>
        /// <param name="listener">ダイアログ処理の処理結果を通知するリスナー</param>
        /// <param name="contentViewModel">設定対象のViewModel</param>
        public void Show(IAdvancedScanOptionSettingDialogListener listener, AdvancedScanOptionSettingViewModelBase contentViewModel)
        {
            //リスナーの設定
            this.listener = listener;

            //viewMOdelの生成とダイアログListのセット設定
            var viewController = ViewUtil.CreateViewController<AdvancedScanOptionSettingDialogViewModel, AdvancedScanOptionSettingDialogViewController>();
            // This must be assigned before the controller is built, because the window title is
            // read from this view model.
            viewController.ViewModel = new AdvancedScanOptionSettingDialogViewModel(this, contentViewModel);
            viewController.SetOptionSettingViewModel(contentViewModel);

            var controller = new AdvancedScanOptionSettingDialogController(viewController, viewController.ViewModel.Title);

            // ウィンドウサイズに対して、中央に配置されるように、位置を指定する
            // 計算結果が負になった場合は、絶対値を取る
            var xPos = (nfloat)Math.Abs((controller.Window.Screen.Frame.Width - viewController.View.Frame.Width) / 2);
            // Example: a screen height of 900 and a view height of 500 give 200. A view taller
            // than the screen, say 1000, gives -50, which is taken as 50.
            var yPos = (nfloat)Math.Abs((controller.Window.Screen.Frame.Height - viewController.View.Frame.Height) / 2);
            controller.Window.SetFrameOrigin(new CGPoint(xPos, yPos));

            // ダイアログを表示
            base.Show(controller.Window, true);

        }

        /// <summary>
        /// ダイアログ処理の処理結果を通知するリスナーを取得します
        /// </summary>
        /// <returns>リスナー</returns>
        public IAdvancedScanOptionSettingDialogListener GetListener()
        {
            // Null until Show has run; each Show call replaces the previous listener.
            return this.listener;
        }
    }
}
