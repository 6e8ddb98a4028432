/*
 * Handles part of the top screen: on load it re-checks function availability for a
 * network-connected current device, validates the stored account token and opens the login page
 * when it is not valid, recording the outcome in ServiceSetupLogInformation. It also refreshes
 * login state and home buttons, deletes a workflow, fetches one device's status and runs a device
 * search on a worker thread. Work that touches dialogs, indicators or the home button collection
 * is marshalled through InvokeOnMainThread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using WorkflowError = Elravo.UI.Core.ValueObjects.WorkflowError;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Define TopViewModel class
    /// </summary>
    public partial class TopViewModel : DeviceStatusPollingViewModelBase,
    IPrintSourceDialogListener,
    IMessageDialogListener,
    ISelectDeviceDialogListener,
    ISelectWorkflowTemplateDialogListener,
    IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// Only a current device on a network connection has its SubscriptionService and BPlus
        /// availability re-evaluated. The updated context is then stored back in the device manager
        /// before the token check.
        /// </summary>
        async void ViewLoadedCommand()
        {
            var devContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            if (devContext != null && devContext.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.Network)
            {
                var functionList = new List<Function>();
                functionList.Add(Function.SubscriptionService);
                functionList.Add(Function.BPlus);
                // Evaluation is awaited first so UpdateDeviceContextAsync stores the context with
                // the new availability results.
                await devContext.EvaluateFunctionAvailabilityAsync(functionList);
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(devContext);
            }

            ServiceSetupLogInformation.Instance.AuthRoot = LoginLogoutRoot.Initial;
            var token = await serviceVisibilityChecker.GetBolAccountToken();
            // Copy of the token, read inside the main-thread callback below to choose the login
            // result.
            var isToken = token;
            var result = await serviceVisibilityChecker.CheckTokenValidAsync();
            // A null or empty validity result is handled as no valid token and starts the login
            // flow; any other value is recorded as ExistValid.
            if (string.IsNullOrEmpty(result))
            {
                InvokeOnMainThread(async () =>
                {
                    indicator.Dismiss();

                    var authService = Mvx.Resolve<IBolAuthService>();

                    //token없는 경우 none
                    if (string.IsNullOrEmpty(isToken))
                    {
                        ServiceSetupLogInformation.Instance.InitialLoginResult = LoginStatus.None;
                    }
                    else
                    {
                        ServiceSetupLogInformation.Instance.InitialLoginResult = LoginStatus.ExistInvalid;
                    }
                    ServiceSetupLogInformation.Instance.AuthRoot = LoginLogoutRoot.Initial;
                    await authService.OpenBolLoginPageAsync(RequestFrom.initial);
                });
            }
            else
            {
                ServiceSetupLogInformation.Instance.InitialLoginResult = LoginStatus.ExistValid;
            }
            // Called on both branches once the token check has finished.
            ServiceSetupLogInformation.Instance.UploadAuthenticateLogIfNeeded();
            InvokeOnMainThread(() =>
            {
                indicator.Dismiss();
            });
        }

        /// <summary>
        /// Waits for initialization, writes a trace log entry, shows the basket-in dialog started
        /// from Home, then opens the cloud setting page for the current device and region.
        /// </summary>
        async Task CallBasketInServiceFunction()
        {
            await WaitInitializationTask();

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);

            Mvx.Resolve<IBasketInDialogService>().Show(DeviceStatusDisplayObject, StartFrom.Home, false);
            var devContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            var country = Mvx.Resolve<ILocalizeService>().GetCurrentRegion();
            InvokeOnMainThread(() => OpenCloudServicePage(AppUri.CloudSetting, false, devContext, country));
        }

        /// <summary>
        /// Refreshes authentication, then updates IsLoggedIn and rebuilds the home buttons in that
        /// order before dismissing the indicator.
        /// </summary>
        async void UpdateAutenticationAndHomeButton()
        {
            // ConfigureAwait(false) lets the rest run off the UI thread, which is why the dismiss
            // below goes through InvokeOnMainThread.
            await UpdateUserAuthenticationAsync().ConfigureAwait(false);

            var service = UserAuthenticationService.Instance;
            IsLoggedIn = service.IsLoggedIn;
            HomeButtonCollection = CreateHomeButtonCollection();

            InvokeOnMainThread(() =>
            {
                indicatorDialogService.Dismiss();
            });
        }

        async Task AccountButtonCommand()
        {
            // Both buttons are disabled before the indicator appears; this method does not set
            // them again.
            LaunchButtonEnabled = false;
            NativeSelectAccountButtonEnabled = false;

            InvokeOnMainThread(() =>
            {
                indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
            });

            await UpdateUserAuthenticationAsync().ConfigureAwait(false);

            var service = UserAuthenticationService.Instance;
            IsLoggedIn = service.IsLoggedIn;
            HomeButtonCollection = CreateHomeButtonCollection();

            InvokeOnMainThread(() =>
            {
                indicator.Dismiss();
            });
        }

        /// <summary>
        /// Runs wholly on the main thread. If deletion fails, an error dialog is shown and the home
        /// buttons are left as they were; on success they are rebuilt.
        /// </summary>
        void DeleteWorkflowCommand(WorkflowDisplayObject deleteWorkflow)
        {
            InvokeOnMainThread(() =>
            {
                var settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
                var fileService = Mvx.Resolve<IFileService>();
                var dataStoreService = Mvx.Resolve<IDataStoreService>();

                if (!WorkflowManager.DeleteWorkflow(
                        WorkflowManager.GetDeviceUniqueId(deleteWorkflow.DeviceInfoCapability),
                        deleteWorkflow.Workflow,
                        settingStoreToXMLService,
                        fileService,
                        dataStoreService))
                {
                    var errorInfo = Mvx.Resolve<IErrorMessageService>().GetErrorInfo(WorkflowError.DeleteWorkflow);
                    new ErrorDialogManager().ShowError(errorInfo);
                    return;
                }

                HomeButtonCollection = CreateHomeButtonCollection();
            });
        }

        private async Task<GetDeviceStatusResult> GetDeviceStatusAsync(DeviceInfoCapability deviceInfo)
        {
            // The provider is built with a six-second timeout and read from the second item of the
            // creation result; a null provider ends the call with InvalidOperationException.
            var provider = DeviceStatusProvider2.Create(deviceInfo, CultureInfo.CurrentCulture, TimeSpan.FromSeconds(6.0)).Result.Item2;
            if (provider == null)
            {
                throw new InvalidOperationException("DeviceStatusProvider2.Create failed");
            }

            // The handler stays subscribed after a successful status read; it is removed only when
            // GetDeviceStatus throws, before the exception is rethrown.
            provider.DeviceUpdated += ApplicationService.Instance.DeviceStatusService.DeviceStatusProvider_DeviceUpdated;
            try
            {
                var result = await provider.GetDeviceStatus(true);
                return result;
            }
            catch
            {
                provider.DeviceUpdated -= ApplicationService.Instance.DeviceStatusService.DeviceStatusProvider_DeviceUpdated;
                throw;
            }
        }

        /// <summary>
        /// デバイス検索.
        /// </summary>
        /// <returns>true:見つかった, false:見つからなかった, string: studyStateId</returns>
        private static async Task<(bool, DeviceInfoCapability, string)> SearchDevice(
            DiscoverCondition condition,
            DeviceConnectionInfo connInfo,
            DeviceInfoCapability deviceInfo)
        {
            // The search runs on the thread pool. A model name is passed only for USB connections,
            // so a network search gets null, and a USB search with a null deviceInfo also gets
            // null through the ?. operator.
            Func<Task<(bool, DeviceInfoCapability, string)>> search = () => Task.Run(() =>
                SearchDeviceActually(condition, (connInfo.Interface == ConnectionType.USB) ? deviceInfo?.ModelName : null));

            var result = await search();

            return result;
        }
    }
}
