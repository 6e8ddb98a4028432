/*
 * Decides which device setup flow to show and drives the dialogs and device registration through
 * services resolved from the Mvx container. Run and ShowSettingWizardIfNeed both stop once a
 * restart dialog has been shown. Run then sends RowEWS devices to button registration and offers
 * the push-function wizard when push setup is incomplete. Otherwise it registers the push workflow
 * device, marks push scan as set and opens the scan key dialog. Registration runs on a background
 * task behind a circle indicator, which is dismissed on the main thread, and changed DeviceContext
 * state is saved through the application DeviceManager.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Plugins.Messenger;
using Elravo.UI.Core.ViewModels;
using Elravo.Common.Log;
using Elravo.Common.DI;
using Elravo.UI.Core.Messages;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    public class PushFunctionService
    {
        /// <summary>
        /// Result of the push-function server check; this class treats only Success as usable.
        /// </summary>
        public enum ServerResult
        {
            NotInstalled,
            NotSupported,
            NotRunning,
            Success,
            // results the Mac install page (006 PushFunctionInstallViewModel) tells apart
            Failure,
            Duplicate,
            StandbyExpired
        }

        /// <summary>
        /// Returns false, meaning no wizard is needed, when the scan key setting for the given
        /// executable is valid, or when the server check succeeds and push scan is already set. If
        /// no IScanKeySettingCheckService resolves, the setting counts as invalid. The server is
        /// queried only after the scan key check fails.
        /// </summary>
        private static bool IsNeedShowPushFunctionSetting(DeviceContext context)
        {
            bool isScanKeySettingValid = RDI.Resolve<IScanKeySettingCheckService>()?.IsScanKeySettingValid(context, "iPSMonitor.exe") ?? false;
            LogOutput.LogWriteAsync(LogOutput.Event.None, $"In {nameof(IsNeedShowPushFunctionSetting)} -- {nameof(isScanKeySettingValid)} : {isScanKeySettingValid}").ConfigureAwait(false);
            if (isScanKeySettingValid)
            {
                return false;
            }

            // Example: a NotRunning server with push scan already set still returns true, so the
            // wizard is offered.
            var result = Mvx.Resolve<IPushFunctionSettingWizardService>().CheckPushFunctionServer(context);
           
            if (result == ServerResult.Success
                && context.PushScanSettingInfo != null
                && context.PushScanSettingInfo.IsSetPushScan)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null ButtonRegistrationSettingInfo counts as not registered.
        /// </summary>
        private static bool IsNeedShowButtonRegistrationSetting(DeviceContext context)
        {
            if(context.ButtonRegistrationSettingInfo != null
                && context.ButtonRegistrationSettingInfo.IsSetButtonRegistration)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The wizard opens only if the announcement returns true. This passes false as the third
        /// argument, whereas the button-registration announcement passes true.
        /// </summary>
        private static void ShowPushFunctionSettingAnnounceDialog(DeviceContext context, bool showCancelMessage)
        {
            bool result = Mvx.Resolve<IPushFunctionSettingAnnounceDialogService>().Show(context, showCancelMessage, false);
            if (result)
            {
                Mvx.Resolve<IPushFunctionSettingWizardService>().Show(context);
            }
        }

        /// <summary>
        /// Returns true only when the announcement is accepted and the background registration set
        /// result to true. A declined announcement returns false without showing an error dialog.
        /// </summary>
        private static bool ShowButtonRegistrationSettingAnnounceDialog(DeviceContext context, bool showCancelMessage)
        {
            var announceDialogService = Mvx.Resolve<IPushFunctionSettingAnnounceDialogService>();
            var result = false;
            if (announceDialogService.Show(context, showCancelMessage, true))
            {
                var mainThreadService = Mvx.Resolve<IMainThreadService>();
                var indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
                var displayStringService = Mvx.Resolve<IDisplayStringService>();

                // result is captured by this lambda and written from the background task. The
                // finally block closes the indicator even when registration throws.
                _ = Task.Run(async () =>
                  {
                      try
                      {
                          var currentDevice = context.DeviceInfoCapability;
                          // console user naviation 用のデバイス登録
                          Mvx.Resolve<IRegisterDeviceService>().RegisterDevice(currentDevice, null);

                          // ButtonRegistration と同時にボタン押下時の Workflow を Default Workflow に置き換える
                          result = await context.SetDefaultButtonRegistrationSettingListAsync().ConfigureAwait(false);

                          // CoreのDeviceManagerだと状態がバラバラなので、AppのDeviceManagerにも反映
                          await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context);
                      }
                      finally
                      {
                          mainThreadService.InvokeOnMainThreadSynchronously(() =>
                          {
                              indicatorDialogService.Dismiss();
                          });
                      }

                  });
                // progressを表示し、guid registration の成功を待つ
                indicatorDialogService.Show(displayStringService.GetString("DEV_SETUP_DEVICE_MESSAGE"));
                // If the task has not set result to true by the time Show returns, including when
                // it threw, the registration error dialog is shown and false is returned. Any
                // interface other than USB gets the network error.
                if (!result)
                {

                    var errType = context.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.USB ?
                        ScanError.RegisterConsoleUserNaviationFailedByUsb :
                        ScanError.RegisterConsoleUserNaviationFailedByNet;

                    var errorInfo = Mvx.Resolve<IErrorMessageService>().GetErrorInfo(errType);
                    new ErrorDialogManager().ShowError(errorInfo, null);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only offers the push-function announcement, passing true so the cancel message is shown.
        /// It never starts button registration or the scan key dialog.
        /// </summary>
        public static void ShowSettingWizardIfNeed(DeviceContext context)
        {
            if (context == null)
            {
                return;
            }
            
            var restartShown = Mvx.Resolve<IPushFunctionSettingWizardService>().ShowRestartDialogIfNeed(context);
            if (restartShown)
            {
                return;
            }
            
            if (IsNeedShowPushFunctionSetting(context))
            {
                ShowPushFunctionSettingAnnounceDialog(context, true);
            }
        }

        public static void Run(DeviceContext context)
        {
            if (context == null)
            {
                return;
            }
            
            var restartShown = Mvx.Resolve<IPushFunctionSettingWizardService>().ShowRestartDialogIfNeed(context);
            if (restartShown)
            {
                return;
            }

            var currentDevice = context.DeviceInfoCapability;
            // RowEWS devices take the button-registration flow and skip push-function setup
            // entirely.
            if (currentDevice.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.RowEWS))
            {
                RunButtonRegistration(context);

                return;
            }

            // Passes false for the cancel message, and Run ends here without opening the scan key
            // dialog.
            if (IsNeedShowPushFunctionSetting(context))
            {
                ShowPushFunctionSettingAnnounceDialog(context, false);
                return;
            }

            // FE完成向けの暫定対処
            RegisterPushWorkflowDevice(context);
            // Reachable with IsSetPushScan false, because a valid scan key setting alone makes the
            // wizard unnecessary. The flag is then set, the scan key list is rebuilt and the
            // context is saved before the dialog opens.
            if (context.PushScanSettingInfo?.IsSetPushScan != true)
            {
                var builder = context.PushScanSettingInfo != null
                    ? PushScanSettingInfo.CreateBuilder(context.PushScanSettingInfo)
                    : PushScanSettingInfo.CreateBuilder();
                builder.SetIsSetPushScan(true);
                context.PushScanSettingInfo = builder.Build()
                    .SetScanKeySettingList(null, context.ScanCapability, context.DeviceInfoCapability);

                // Wait blocks this thread until the DeviceManager update has finished, so the save
                // completes before the scan key dialog opens.
                ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context).Wait();
            }

            Mvx.Resolve<IScanKeySettingDialogService>().Show(context);
        }

        /// <summary>
        /// Registers only when the device supports PushWrk, an IRegisterDeviceService is registered
        /// and the server check returns Success. Each failed condition returns early, and the last
        /// two also write a log line.
        /// </summary>
        public static void RegisterPushWorkflowDevice(DeviceContext context)
        {
            var currentDevice = context?.DeviceInfoCapability;

            if (currentDevice == null
                || currentDevice.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.PushWrk) == false)
            {
                return;
            }

            if (Mvx.CanResolve<IRegisterDeviceService>() == false)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, $"In {nameof(RegisterPushWorkflowDevice)} -- {nameof(IRegisterDeviceService)} is not registered. Registration is skipped.").ConfigureAwait(false);
                return;
            }

            var serverResult = Mvx.Resolve<IPushFunctionSettingWizardService>().CheckPushFunctionServer(context);
            if (serverResult != ServerResult.Success)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, $"In {nameof(RegisterPushWorkflowDevice)} -- Push Workflow server is not available : {serverResult}. Registration is skipped.").ConfigureAwait(false);
                return;
            }

            var registerDeviceService = Mvx.Resolve<IRegisterDeviceService>();
            var mainThreadService = Mvx.Resolve<IMainThreadService>();
            var indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
            var displayStringService = Mvx.Resolve<IDisplayStringService>();

            // バックグラウンド処理からdialogを操作できないので、メインスレッドで動かす
            _ = Task.Run(() =>
            {
                // Exceptions from RegisterDevice are logged as critical and not rethrown; the
                // finally block dismisses the indicator either way.
                try
                {
                    registerDeviceService.RegisterDevice(currentDevice, null);
                    LogOutput.LogWriteAsync(LogOutput.Event.None, $"In {nameof(RegisterPushWorkflowDevice)} -- {nameof(registerDeviceService.RegisterDevice)} is requested.").ConfigureAwait(false);
                    return;
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Exception, "In " + nameof(RegisterPushWorkflowDevice) + " -- RegisterDevice failed : " + ex.Message, LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
                }
                finally
                {
                    mainThreadService.InvokeOnMainThreadSynchronously(() =>
                    {
                        indicatorDialogService.Dismiss();
                    });
                }
            });

            // 失敗時ダイアログを出しづらいので、どう転んでも表示だけして終了
            indicatorDialogService.Show(displayStringService.GetString("DEV_SETUP_DEVICE_MESSAGE"));
        }

        /// <summary>
        /// An already registered device opens the registration dialog directly. Otherwise the
        /// dialog opens only after both the announcement and the registration succeed.
        /// </summary>
        private static void RunButtonRegistration(DeviceContext context)
        {
            if (IsNeedShowButtonRegistrationSetting(context))
            {
                // 失敗したらメニューは実行しない
                if(ShowButtonRegistrationSettingAnnounceDialog(context, false))
                {
                    ShowButtonRegistrationDialog(context);
                }
            }
            else
            {
                ShowButtonRegistrationDialog(context);
            }
        }

        /// <summary>
        /// Opens exactly one dialog: guidance while the app setting asks for it, else EWS guidance
        /// on an IPV4_NETWORK connection, else the button-registration setting dialog. The app
        /// setting is read through a new ApplicationSettingService on each call.
        /// </summary>
        private static void ShowButtonRegistrationDialog(DeviceContext context)
        {
            var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            if (applicationSettingService.AppSetting.ShouldShowButtonRegistrationGuidance)
            {
                Mvx.Resolve<IButtonRegistrationGuidanceDialogService>().Show(context);
            }
            else if(context.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.IPV4_NETWORK)
            {
                Mvx.Resolve<IEWSGuidanceDialogService>().Show(context);
            }
            else
            {
                Mvx.Resolve<IButtonRegistrationSettingDialogService>().Show(context);
            }
        }

        /// <summary>
        /// Does nothing for devices without RowEWS. Otherwise it unregisters the device, clears
        /// ButtonRegistrationSettingInfo so IsNeedShowButtonRegistrationSetting returns true next
        /// time, and saves the context.
        /// </summary>
        public static async Task UnregisterButtonRegistrationDevice(DeviceContext context)
        {
            if (context.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.RowEWS))
            {
                Mvx.Resolve<IRegisterDeviceService>().UnregisterDevice(context.DeviceInfoCapability);
                context.ButtonRegistrationSettingInfo = null;
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context).ConfigureAwait(false);
            }
        }
    }
}
