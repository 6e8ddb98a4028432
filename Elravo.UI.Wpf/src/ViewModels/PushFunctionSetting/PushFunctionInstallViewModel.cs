/*
 * Drives the wizard page that tells the user additional software is needed for push scanning. The
 * constructor derives a support-site URL from the device model name, the link command opens that
 * URL in a browser, and the link button is shown only when the URL is non-empty. The next command
 * moves the wizard on only when the wizard service reports the software as installed. Otherwise it
 * shows a message dialog with this object as listener, and the listener callback just closes that
 * dialog, so the wizard stays on this page.
 */
using System.Collections.Generic;
using Elravo.Functions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Wpf.Services.PushFunctionSetting;
using Elravo.UI.Wpf.Views.PushFunctionSetting;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services.PushFunctionSetting;

namespace Elravo.UI.Wpf.ViewModels.PushFunctionSetting
{
    /// <summary>
    /// プッシュスキャンでスキャンするとき、ソフトウェアをダウンロードと案内
    /// </summary>
    class PushFunctionInstallViewModel : MvxViewModel, PushFunctionWizardPageBase, IMessageDialogListener
    {
        /// <summary>ウィザードサービス</summary>
        private PushFunctionSettingWizardService wizardService;

        /// <summary>デバイスコンテキスト</summary>
        private DeviceContext context;

        /// <summary>リンクボタンのコマンド</summary>
        private ElravoMvxCommand linkButtonCommand;

        /// <summary>次へボタンのコマンド</summary>
        private ElravoMvxCommand nextCommand;

        /// <summary>キャンセルボタンのコマンド</summary>
        private ElravoMvxCommand cancelCommand;

        /// <summary>
        /// メッセージ内容
        /// </summary>
        public string Message { get => Mvx.Resolve<IDisplayNameService>().GetAdditionalSoftwareMessage(); }

        /// <summary>
        /// URL
        /// </summary>
        private string Url { get; }

        /// <summary>
        /// リンクボタンのコマンドを取得します。
        /// </summary>
        public ElravoMvxCommand LinkButtonCommand => linkButtonCommand ?? (linkButtonCommand = new ElravoMvxCommand(() =>
        {
            var webBrowser = Mvx.Resolve<IWebBrowserService>();
            // Url is fixed at construction, so every click opens the same address.
            webBrowser.Open(Url);
        }));

        /// <summary>
        /// リンクボタンを表示しますか
        /// </summary>
        public bool IsLinkButton { get => !string.IsNullOrEmpty(Url); }

        /// <summary>
        /// 次へボタンのコマンドを取得します。
        /// </summary>
        public ElravoMvxCommand NextCommand => nextCommand ?? (nextCommand = new ElravoMvxCommand(() =>
        {
            //フルスで動作している場合、動作をスキップする
            if(wizardService.Installed)
            {
                // Installed is read on each click, so the page moves on as soon as the wizard
                // service reports the installation.
                wizardService?.NextPage();
            }
            else
            {
                //画面を表示
                var button = new List<MessageDialogButton>() { new MessageDialogButton() { Title = Resources.APP_OK_FUNCTION } };
                // Each click creates a new dialog service, and the one-button list is passed in
                // even though the dialog type is YESNOCUSTOMER.
                var service = new MessageDialogService();
                var displayString = Mvx.Resolve<IDisplayStringService>();
                var displayName = Mvx.Resolve<IDisplayNameService>();
                // Passing this as the listener routes the button choice to
                // MessageDialogButtonSelected below.
                service.Show(this, MessageDialogType.YESNOCUSTOMER, displayString.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE"), displayName.GetConfirmAdditionalSoftwareMessage(),button);
            }  
        }));

        /// <summary>
        /// キャンセルボタンのコマンドを取得します。
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
        {
            // キャンセル
            wizardService?.Dismiss();
        }));

        /// <summary>
        /// 初期化
        /// </summary>
        public PushFunctionInstallViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.wizardService = wizardService;
            this.context = context;
            // The model name goes through CompanyUtil before the URL lookup, so the URL is chosen
            // by the name as CompanyUtil returns it.
            var deviceName = CompanyUtil.RemoveCompanyNameIfNeeded(context.DeviceInfoCapability.ModelName);
            Url = PushFunctionSupportSiteURLService.GetURL(deviceName);
        }

        /// <summary>
        /// メッセージダイアログボタンを選択しました。
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // This only closes the message dialog, so whichever button is pressed, the wizard does
            // not move.
            dialogService.Dismiss();
        }
    }
}
