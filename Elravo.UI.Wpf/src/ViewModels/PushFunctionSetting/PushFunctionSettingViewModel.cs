/*
 * Runs the push-scan setup step of the wizard. The setup command calls Setup when the wizard
 * service does not yet report setup as done. Setup starts a background task that registers the
 * scan key and, on success, writes the scan key settings and updates the device context, while a
 * processing indicator is shown and later dismissed on the main thread. Whenever the wizard
 * service reports setup as done at the second check, the command also registers the current device
 * for the workflow command system and moves to the next page.
 */
using System;
using System.Threading.Tasks;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services.PushFunctionSetting;
using MvvmCross.Platform;
using Elravo.Functions;
using Elravo.Libraries.Common.Device;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Wpf.ViewModels.PushFunctionSetting
{
    /// <summary>
    /// プッシュスキャンのセットアップ
    /// </summary>
    class PushFunctionSettingViewModel : MvxViewModel,PushFunctionWizardPageBase
    {
        /// <summary>ウィザードサービス</summary>
        private PushFunctionSettingWizardService wizardService;

        /// <summary>デバイスコンテキスト</summary>
        private DeviceContext context;

        /// <summary>セットアップコマンド</summary>
        private ElravoMvxCommand setupCommand;

        /// <summary>キャンセルボタンのコマンド</summary>
        private ElravoMvxCommand cancelCommand;

        /// <summary>
        /// プッシュスキャンのセットアップ
        /// </summary>
        public ElravoMvxCommand SetupCommand => setupCommand ?? (setupCommand = new ElravoMvxCommand(() =>
       {
           if (!wizardService.Setuped)
           {
               Setup();
           }

           //上記のSetup()の中の処理が未実行になった場合においてもSetup()を実行している.
           if (wizardService.Setuped)
           {
               // This runs before NextPage, so the device registration is attempted while this
               // page is still the current one.
               RegisterPushWorkflowDevice();
               wizardService.NextPage();
           }
       }));

        /// <summary>
        /// プッシュスキャンをセットアップ
        /// </summary>
        private void Setup()
        {
            var circleIndicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
            var buttonText = Mvx.Resolve<IDisplayStringService>().GetString("DEV_SETUP_DEVICE_MESSAGE");

            Task.Run(async () =>
            {
                // This window handle is passed to the registration function. It is obtained on the
                // main thread, where the setup environment service is called.
                IntPtr handle = IntPtr.Zero;
                //IPS画面から来る
                InvokeOnMainThread(() =>
                {
                    var service = Mvx.Resolve<IDeviceSetupEnvironmentService>();
                    handle = service.GetApplicationWindowHandle();
                });

                try
                {
                    ScanKeyDialogFunction function = new ScanKeyDialogFunction(context, handle);
                    // Only Success leads to the server-side write and the context update, and any
                    // other result leaves the device context as it was.
                    var result = await function.Register();
                    if (result == PushScanSettingResult.Success)
                    {
                        //サーバー側のスキャンキー設定を行う
                        _ = await context.SetScanKeySettingListAsync();
                        // This runs after the scan key list is written, so the updated context
                        // reflects the new settings.
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context);
                    }
                }
                finally
                {
                    // Always dismissed, whatever the result and even when registration throws, so the
                    // indicator never stays open.
                    this.InvokeOnMainThread(() => circleIndicatorDialogService.Dismiss());
                }
            });

            // This is called after Task.Run returns, so the indicator is shown on the calling
            // thread while the task may already be running.
            circleIndicatorDialogService.Show(buttonText);
        }

        /// <summary>
        /// プッシュスキャン登録
        /// </summary>
        private void RegisterPushWorkflowDevice()
        {
            var device = ApplicationService.Instance.CurrentDevice;

            if (Mvx.CanResolve<IRegisterDeviceService>() && device != null && device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.WorkflowCommandSystem))
            {
                // The machine name identifies this computer in the registration.
                Mvx.Resolve<IRegisterDeviceService>().RegisterDevice(device, Environment.MachineName);
            }
        }

        /// <summary>
        /// この機能は管理権限が必要かどうか
        /// </summary>
        public bool NeedsAdminRights { get; } = true;

        ///<summary>
        /// キャンセルボタンのコマンドを取得します。
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
        {
            // キャンセル
            wizardService.Dismiss();
        }));

        /// <summary>
        /// 初期化
        /// </summary>
        public PushFunctionSettingViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            // The context given here is the one that Setup registers and updates.
            this.wizardService = wizardService;
            this.context = context;
        }
    }
}
