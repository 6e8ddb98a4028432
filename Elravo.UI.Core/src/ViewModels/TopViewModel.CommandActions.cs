/*
 * Command handlers for the top screen: re-finding a chosen device before switching to it, opening
 * the service login or logout page depending on stored token state, waiting on the device refresh
 * task, and starting workflow creation. Services are resolved through Mvx at call time, and
 * failures are shown through ErrorDialogManager before the handler returns early. The
 * Raise...Event methods are async void wrappers that start the matching Call...Function tasks for
 * callers that cannot await.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.UI.Core.ValueObjects;
using System.Net.Sockets;
using Elravo.UI.Core.Log;
using Elravo.Common.Log;
using System.Net.Http;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel
    : DeviceStatusPollingViewModelBase
    , IPrintSourceDialogListener
    , IMessageDialogListener
    , ISelectDeviceDialogListener
    , ISelectWorkflowTemplateDialogListener
    , IWorkflowGuidanceDialogListener
    {
        private async Task<bool> DeviceSelectChange(DeviceInfoCapability deviceInfo)
        {
            var connInfo = deviceInfo.ConnectionInfo;
            // USB discovery is chosen only when the stored interface is USB, and the IP address
            // and node name are passed either way.
            var condition = CreateDiscoverCondition(connInfo.Interface == ConnectionType.USB, connInfo.IpAddress, connInfo.NodeName);
            // Discovery runs behind a circle indicator dialog showing a searching message; the
            // tuple's first item reports success, and its second and third items go to
            // DeviceSelected.
            var result = await Mvx.Resolve<ICircleIndicatorDialogService>().RunAsync(
                displayStringService.GetString("DEV_SEARCHING_DEVICE_MESSAGE"),
                async () =>
                {
                    return await Mvx.Resolve<IDeviceDiscovery>().DiscoverDeviceAsync(condition);
                });

            if (result.Item1)
            {
                // The device context is looked up with a null second argument and passed to
                // DeviceSelected with both flags false.
                var select = ApplicationService.Instance.DeviceManager.GetDeviceContext(deviceInfo, null);
                return await DeviceSelected(null, result.Item2, result.Item3, false, false, select);
            }
            else
            {
                new ErrorDialogManager().ShowError(
                    new ErrorInfo(
                        displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE"),
                        displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE")));
                // The caller gets false only after the unreachable error dialog has been shown.
                return false;
            }
        }

        private async Task UpdateTokenAsync()
        {
            // ConfigureAwait(false) lets the continuation run off the UI thread; nothing follows
            // the await in either wrapper.
            await RefreshTokenIfExpiredAsync().ConfigureAwait(false);
        }

        private async Task RefreshUserAuthenticationAsync()
        {
            await UpdateUserAuthenticationAsync().ConfigureAwait(false);
        }

        /// <summary>
        ///　CallPrint
        /// </summary>
        async void RaisePrintEvent()
        {
            // Because these handlers are async void, callers get no task, and an exception from
            // the awaited call surfaces on the synchronization context instead of reaching the
            // caller.
            await CallPrintFunction();
        }
        /// <summary>
        ///　CallScan
        /// </summary>
        async void RaiseScanEvent()
        {
            await CallScanFunction();
        }
        /// <summary>
        /// CallCopy
        /// </summary>
        async void RaiseCopyEvent()
        {
            await CallCopyFunction();
        }
        /// <summary>
        /// CallSubscriptionService
        /// </summary>
        async void RaiseSubscriptionServiceEvent()
        {
            await CallSubscriptionServiceFunction();
        }
        /// <summary>
        /// CallBplus
        /// </summary>
        async void RaiseBplusEvent()
        {
            await CallBplusServiceFunction();
        }
        /// <summary>
        /// CallBasketIn
        /// </summary>
        async void RaiseBasketInEvent()
        {
            await CallBasketInServiceFunction();
        }

        async Task ManageServicesAsync()
        {
            // This log write is not awaited, so the flow continues without waiting for it.
            Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(
                                LogOutput.Event.INFO,
                                "TraceCommand",
                                LogOutput.TypeMethodTrace);
            // With no internet, the error is shown and the method returns before the shared log
            // record is touched.
            if (!Mvx.Resolve<IInternetService>().IsInternetAvailable())
            {
                new ErrorDialogManager().ShowError(
                    displayStringService.GetString("error_bs01_no_network_title"),
                    displayStringService.GetString("error_bs01_no_network_message"));
                return;
            }

            // The shared log record is cleared and tagged with the account root before this login
            // or logout round fills it in.
            ServiceSetupLogInformation.Instance.Clear();
            ServiceSetupLogInformation.Instance.AuthRoot = LoginLogoutRoot.Account;
            var serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
            var lastValidToken = await serviceVisibilityChecker.GetBolAccountToken();
            var checker = await serviceVisibilityChecker.CheckTokenValidAsync();
            var bolAuthService = Mvx.Resolve<IBolAuthService>();
            // The login page opens when either the stored token or the validity check result is
            // null or empty. For example, a stored token with an empty check result records
            // NewIssued and opens login, while both being present records ExistValid and opens
            // logout.
            if (string.IsNullOrEmpty(lastValidToken) || string.IsNullOrEmpty(checker))
            {
                ServiceSetupLogInformation.Instance.LoginEvent = true;
                ServiceSetupLogInformation.Instance.InitialLoginResult = string.IsNullOrEmpty(lastValidToken) ? LoginStatus.NotExist : LoginStatus.NewIssued;
                await bolAuthService.OpenBolLoginPageAsync(RequestFrom.setting);
            }
            else
            {
                ServiceSetupLogInformation.Instance.LoginEvent = false;
                ServiceSetupLogInformation.Instance.InitialLoginResult = LoginStatus.ExistValid;
                await bolAuthService.OpenBolLogoutPageAsync(RequestFrom.setting);
            }
            // The upload is attempted only after the login or logout page call has completed.
            ServiceSetupLogInformation.Instance.UploadAuthenticateLogIfNeeded();
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
            // Subscription setup is started on the thread pool and discarded, so this method
            // returns without waiting for it.
            _ = Task.Run(indicator.SetupSubscriptionService);
            // The flag update is posted to the main thread and is true only when at least one
            // workflow template can be created.
            InvokeOnMainThread(()=> { IsWorkflowEnabled = _workflowService.CreatableWorkflowTemplateAmount() > 0;});
        }

        /// <summary>
        /// 端末描画時の更新タスクが完了するまで待機
        /// </summary>
        /// <returns>待機タスク</returns>
        async private Task WaitForDeviceUpdateAsync()
        {
            var interval = APPLICATION_INITIALIZATION_WAITTIME_DELTA;

            // 端末描画時の更新タスクがあれば待機
            if (IsPolling)
            {
                // While polling, the loop checks every interval until the update task finishes or
                // the device shows Offline, so an offline device ends the wait even if the task is
                // still running; without polling, the task is awaited directly.
                while (!_deviceUpdateTask.IsCompleted
                    && DeviceStatusDisplayObject.StatusType != DeviceStatusType.Offline)
                {
                    await Task.Delay(interval);
                }
            }
            else
            {
                await _deviceUpdateTask;
            }
        }

        /// <summary>
        /// ワークフローを作成するダイアログ表示Command処理
        /// </summary>
        async Task CreateWorkflowCommandAction()
        {
            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(
                                LogOutput.Event.INFO,
                                "TraceCommand",
                                LogOutput.TypeMethodTrace);

            // When a password is required, a failed confirmation ends the command without opening
            // anything.
            if (ShouldConfirmPassword)
            {
                if (!Mvx.Resolve<IRestrictionPasswordService>().Confirm())
                {
                    return;
                }
            }
            // Guidance replaces the create dialog whenever ShouldShowGuidance is true;
            // OpenGuidance receives true here.
            if (ShouldShowGuidance())
            {
                OpenGuidance(true);
            }
            else
            {
                OpenCreateWorkflowDialog();
            }
        }

    }
}
