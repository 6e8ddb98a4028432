/*
 * Backs the last push-scan setup wizard page: a complete command that closes the wizard, an
 * optional EWS guidance section, and a command that opens the push-scan page through the EWS
 * service. Opening runs on a background task while a processing indicator is shown on the main
 * thread. The indicator is dismissed on the main thread once that task finishes.
 */
using Elravo.Functions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services.PushFunctionSetting;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services.PushFunctionSetting;
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;

namespace Elravo.UI.Wpf.ViewModels.PushFunctionSetting
{
    /// <summary>
    /// プッシュスキャンのセットアップ完成
    /// </summary>
    class PushFunctionSettingCompleteViewModel : MvxViewModel, PushFunctionWizardPageBase
    {
        /// <summary>ウィザードサービス</summary>
        private PushFunctionSettingWizardService wizardService;

        /// <summary>EWSを開くコマンド</summary>
        private ElravoMvxCommand openEWSCommand;

        /// <summary>完了ボタンのコマンド</summary>
        private ElravoMvxCommand completeCommand;

        /// <summary>
        /// EWSの案内を表示するか
        /// </summary>
        public bool ShouldShowEWSGuidance
        {
            get
            {
                // This is evaluated on every read, from the device capability held by the wizard's
                // device context.
                return LEDModelService.ShouldShowEWSGuidance(wizardService.deviceContext.DeviceInfoCapability);
            }
        }

        /// <summary>
        /// EWSでプッシュスキャン設定画面を開く
        /// </summary>
        public ElravoMvxCommand OpenEWSCommand => openEWSCommand ?? (openEWSCommand = new ElravoMvxCommand(() =>
        {
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
           
            // The open call runs off the UI thread, and the indicator's dismissal is marshalled
            // back to the main thread.
            Task.Run(() =>
            {
                openEWSService.OpenPushScanPage(wizardService.deviceContext.DeviceInfoCapability);
                InvokeOnMainThread(() => { indicator.Dismiss(); });
            });

            // Show is queued to the main thread rather than called directly.
            InvokeOnMainThread(() =>
            {
                var display = Mvx.Resolve<IDisplayStringService>();
                indicator.Show(display.GetString("APP_PROCESSING_FUNCTION"));
            });
        }));

        /// <summary>
        /// 完了ボタンのコマンドを取得します。
        /// </summary>
        public ElravoMvxCommand CompleteCommand => completeCommand ?? (completeCommand = new ElravoMvxCommand(() =>
        {
            wizardService.Dismiss();
        }));

        /// <summary>
        /// Because this is a field initializer, the service is resolved when the view model is
        /// constructed, before the constructor body runs.
        /// </summary>
        private IOpenEWSService openEWSService = Mvx.Resolve<IOpenEWSService>();

        public PushFunctionSettingCompleteViewModel(PushFunctionSettingWizardService wizardService)
        {
            this.wizardService = wizardService;
        }

    }
}
