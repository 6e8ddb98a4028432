using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using MvvmCross.Platform;
using BfLogger;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using static Elravo.Functions.Device.DeviceStatus;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using static Elravo.UI.Core.Services.CommandLineOptions;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using ConnectionType = Elravo.Common.Descriptor.Element.ConnectionType;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// This is Top view model.
    /// </summary>
    public partial class TopViewModel : DeviceStatusPollingViewModelBase, IPrintSourceDialogListener, IMessageDialogListener, ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener, IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// Function list service.
        /// </summary>
        private IFunctionListService functionListService;

        /// <summary>
        /// Function display service.
        /// </summary>
        private IFunctionDisplayService functionDisplayService;

        /// <summary>
        /// Print Source dialog service
        /// </summary>
        private IPrintSourceDialogService printSourceDialogService;

        /// <summary>
        /// Navigation service for moving between views.
        /// </summary>
        private INavigationService navigationService;

        /// <summary>
        /// Setting store service for store the setting
        /// </summary>
        private ISettingStoreService settingStoreService;

        /// <summary>
        /// Select Device Information dialog service
        /// </summary>
        private ISelectDeviceInformationDialogService selectDeviceInformationDialogService;

        /// <summary>
        /// The message dialog service
        /// </summary>
        private IMessageDialogService messageDialogService;

        /// <summary>
        /// The display string service
        /// </summary>
        private IDisplayStringService displayStringService;

        /// <summary>
        /// The setting store to XML service
        /// </summary>
        private ISettingStoreToXMLService settingStoreToXMLService;

        /// <summary>
        /// PrinterDriverRequiredDialogService
        /// </summary>
        private IPrinterDriverRequiredDialogService _printerDriverRequiredDialogService;


        /// <summary>
        /// The display icon service
        /// </summary>
        private IDisplayIconService displayIconService;

        /// <summary>
        /// The display name service
        /// </summary>
        private IDisplayNameService displayNameService;

        /// <summary>
        /// The device update task
        /// </summary>
        private Task _deviceUpdateTask;

        /// <summary>
        /// The navigated param.
        /// </summary>
        private NavigatedParam navigatedParam;
        #region EIP

        /// <summary>
        /// OperationRelayService operationRelayService
        /// </summary>
        private IOperationRelayService operationRelayService;

        /// <summary>
        /// The offering capability
        /// </summary>
        private IOfferingCapability offeringCapability;
        #endregion

        /// <summary>
        /// Gets or sets the top status view model.
        /// </summary>
        /// <value>
        /// The top status view model.
        /// </value>
        public TopStatusViewModel TopStatusViewModel { get; private set; }

        /// <summary>
        /// A value indicating whether copy is supported by the current device.
        /// </summary>
        public bool copySupported;

        /// <summary>
        /// A value indicating whether the token is expired.
        /// </summary>
        private bool isTokenExpired;

        /// <summary>
        /// Gets or sets the app update view model.
        /// </summary>
        /// <value>
        /// The app update view model.
        /// </value>
        public AppUpdateViewModel AppUpdateViewModel { get; private set; }

        /// <summary>
        /// Gets a value indicating whether is device online
        /// </summary>
        /// <value>
        /// A value indicating whether is device online.
        /// </value>
        private bool IsDeviceOnline
        {
            // An unknown status counts as offline. Only a known status other than Offline counts
            // as online.
            get { return CurrentDeviceStatus.HasValue && CurrentDeviceStatus.Value != DeviceStatusType.Offline; }
        }

        /// <summary>
        /// Gets a value indicating whether is scan key setting button visible
        /// </summary>
        /// <value>
        /// A value indicating whether is scan key setting button visible.
        /// </value>
        public bool IsScanKeySettingButtonVisible
        {
            get
            {
                // The change-default service is optional. When it is not registered, it never
                // hides the button.
                if (Mvx.CanResolve<IChangeDefaultService>() && Mvx.Resolve<IChangeDefaultService>().ShouldHidePushScanSettingButton())
                {
                    return false;
                }

                // With no current device, both checks default to false and the button is hidden.
                // When button registration is supported, the button is shown whatever the
                // push-scan support is.
                if (!(ApplicationService.Instance.DeviceManager.CurrentDevice?.ButtonRegistrationSupported ?? false))
                {

                    return ApplicationService.Instance.DeviceManager.CurrentDevice?.PushScanSupported ?? false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is device select button visible
        /// </summary>
        /// <value>
        /// A value indicating whether is device select button visible.
        /// </value>
        public bool IsDeviceSelectButtonVisible
        {
            // Visible unless a change-default service is registered and asks to hide the button.
            get { return !(Mvx.CanResolve<IChangeDefaultService>() && Mvx.Resolve<IChangeDefaultService>().ShouldHideSelectDeviceButton()); }
        }

        /// <summary>
        /// Gets a value indicating whether is need device setup by user
        /// </summary>
        /// <value>
        /// A value indicating whether is need device setup by user.
        /// </value>
        public bool NeedDeviceSetupByUser
        {
            get
            {
                // The second check is false when there is no current device, so no device never
                // yields true.
                return HasPrintFunction(ApplicationService.Instance.DeviceManager.CurrentDevice)
                            && ApplicationService.Instance.DeviceManager.CurrentDevice?.PrintCapability != null;
            }
        }

        /// <summary> 
        /// the home button collection 
        /// </summary>
        private ObservableCollection<IHomeButtonDisplayObject> homeButtonCollection;

        /// <summary>  
        /// Gets or sets the home button collection. 
        /// </summary>
        /// <value>  
        ///  the home button collection.
        /// </value> 
        public ObservableCollection<IHomeButtonDisplayObject> HomeButtonCollection
        {
            get
            {
                return this.homeButtonCollection;
            }

            set
            {
                this.homeButtonCollection = value;
                // The whole collection is replaced, so bindings must be told to pick up the new
                // instance.
                this.RaisePropertyChanged(() => this.HomeButtonCollection);
            }
        }

        /// <summary>
        /// Gets the view load command.
        /// </summary>
        /// <value>
        /// The view load command.
        /// </value>
        public override ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // Created once and cached, so every binding gets the same command instance.
                this.viewLoadedCommand = this.viewLoadedCommand ?? new ElravoMvxCommand(async () =>
                {
                    await this.LoadLayoutDesign();
                });
                return this.viewLoadedCommand;
            }
        }


        #region ViewLoaded
        /// <summary>
        /// for ViewLoadedCommand Siglentone Mutex
        /// </summary>
        private Mutex _viewLoadedMutex;

        /// <summary>
        /// Siglentone mutex name
        /// </summary>
        private const string iPSViewLoadedMutexName = "iPSTopViewLoadedMutex";

        /// <summary>
        /// Updates the authentication and the home buttons.
        /// </summary>
        private void UpdateAutenticationAndHomeButton()
        {
            var indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
            Task.Run(async () =>
            {
                if (CurrentDeviceStatus.HasValue == true
                    && CurrentDeviceStatus.Value == DeviceStatusType.Offline
                    && this.ProductSpecificSettingService.MustConfirmPasswordWhenVariableSettingsMenu)
                {
                    await this.messageDialogService.ShowErrorMessageDialog(
                       this.displayStringService.GetString("DEV_OPERATION_NOT_AVAILABLE_WHILE_OFFLINE_MESSAGE"),
                       this.displayStringService.GetString("APP_COMMON_ERROR_TITLE"), MessageDialogType.Retry, 1, -1);
                }

                // Treated as false when there is no current device.
                this.copySupported = ApplicationService.Instance.DeviceManager.CurrentDevice?.CopySupported == true;
                this.isTokenExpired = false;

                // The stricter check in the else branch is only reached when the first check is
                // not invalid.
                if (copySupported && DeviceAuthorization.GetInstance().Esf.Esf_IsInvalid == true)
                {
                    await this.OnIdCardAuth();
                }
                else if (copySupported && DeviceAuthorization.GetInstance().Strict.Esf.Esf_IsInvalid == true)
                {
                    // Returns without rebuilding the home buttons, so the previous collection
                    // stays on screen.
                    await this.ShowErrorAndEndScan(CommonErrorDialogMessages.STATIC_AUTH_FROM_HPP);
                    return;
                }

                IList<IHomeButtonDisplayObject> res = await this.homeMenuService.CreateHomeButtonListAsync();
                // Guest-only features are filtered out when the token is valid and copy is
                // unsupported. They are also always filtered out when a guest user manager is
                // registered.
                if ((isTokenExpired == false && copySupported == false) || Mvx.CanResolve<IGuestUserManager>())
                {
                    res = OmitsFeatureNotSupportedByGuestUser(res);
                }

                // A new collection is assigned first and then filled. Bindings are notified once
                // for the new instance and then once per added item.
                InvokeOnMainThread(() =>
                {
                    this.HomeButtonCollection = new ObservableCollection<IHomeButtonDisplayObject>();
                    foreach (var i in res)
                    {
                        this.HomeButtonCollection.Add(i);
                    }

                    indicatorDialogService.Dismiss();
                });
            });

            indicatorDialogService.Show(
               this.displayStringService.GetString("APP_PROCESSING_FUNCTION"),
               WindowStartupLocation.CenterOwner);
        }
        #endregion

        /// <summary>
        /// Navigate to screen.
        /// </summary>
        private void Navigate(ScreenIDs screenID)
        {
            switch (screenID)
            {
                case ScreenIDs.home:
                    this.navigationService.MoveTo(Pages.Top);
                    break;

                case ScreenIDs.setting_guidance:
                case ScreenIDs.setting_general:
                case ScreenIDs.setting_notification:
                case ScreenIDs.setting_account:
                case ScreenIDs.setting_offerings:
                case ScreenIDs.setting_workflow:
                case ScreenIDs.setting_cloud:
                case ScreenIDs.setting_scan:
                case ScreenIDs.setting_devices:
                      // InitScreenID is static and must be set before MoveTo so that the
                      // Information view opens on the requested tab.
                      InformationViewModel.InitScreenID = screenID;
                    this.navigationService.MoveTo(Pages.Information);
                    break;
                case ScreenIDs.None:
                default:
                    break;
            }

            // Runs for every screen ID, including None and IDs that do not navigate.
            this.navigationService.Focus();
        }

        #region InduceSection
        private void NavigateToInduce(InduceParam induceParam)
        {
            // Runs on a pool thread, so the device list lookup and the move do not block the UI.
            Task.Run(() =>
            {
                var induceService = Mvx.Resolve<IInduceService>();
                // The parameter is stored before the device lookup and the move, so the service
                // already holds it when the move starts.
                induceService.SetInduceParam(induceParam);
                var deviceInfo =DeviceStatusDisplayObject.DeviceList
                                .Where(d => d.DeviceInfo.UniqueId.Equals(induceParam.UniqueId)).FirstOrDefault();
                var deviceContext = deviceInfo.DeviceContext;
                induceService.MoveToSubscriptionService(deviceContext, induceParam);
            });
        }
        #endregion


        #region SearchDevice
        private (DeviceInfoCapability capability, string DeviceName) SearchDevice(ICommandLineOptions commandLineOptions)
        {
            (DeviceInfoCapability capability, string DeviceName) ans = (null, null);

            var deviceName = commandLineOptions.CurrentDevice;
            var driverName = commandLineOptions.CurrentDriver;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC, $"{deviceName} - {driverName}");

            // A device name from the command line is handled first. Any early return here also
            // skips the driver-name search.
            if (!(deviceName is null))
            {
                // A device name without an interface cannot be searched for. The user gets the
                // unreachable error and nothing is switched.
                if (commandLineOptions.Interface == Interfaces.None)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, $"No interface is specified {commandLineOptions.Interface}");
                    new ErrorDialogManager().ShowError(new ErrorInfo(displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE"),
                  displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE")));
                    return (null, null);
                }

                var currentDevice = ApplicationService.Instance.CurrentDevice;
                if (!(currentDevice is null))
                {
                    switch (currentDevice.ConnectionInfo.Interface)
                    {

                        case Common.Descriptor.Element.ConnectionType.IPV4_NETWORK:
                            // A network device counts as the same device when the interface is
                            // network and either the IP address or the node name matches.
                            if (commandLineOptions.Interface == Interfaces.net
                                && (commandLineOptions.IpAddress == currentDevice.ConnectionInfo.IpAddress || commandLineOptions.NodeName == currentDevice.ConnectionInfo.NodeName))
                            {
                                // Call a same device. Do nothing.
                                return (null, null);
                            }
                            break;
                        case Common.Descriptor.Element.ConnectionType.USB:
                            // A USB device counts as the same device when its model name contains
                            // the given name as a substring.
                            if (commandLineOptions.Interface == Interfaces.usb
                                && currentDevice.ModelName.Contains(deviceName))
                            {
                                // Call a same device. Do nothing.
                                return (null, null);
                            }
                            break;
                    }
                }

                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();

                Task.Run(() =>
                {
                    var searchCondition = CreateDiscoverCondition(
                        commandLineOptions.Interface == Interfaces.net, commandLineOptions.IpAddress, commandLineOptions.NodeName);
                    if (!(searchCondition is null))
                    {
                        // Only USB searches filter by the given name. Network searches pass null
                        // and rely on the IP address or node name.
                        ans = SearchDevice(searchCondition
                            , (commandLineOptions.Interface == Interfaces.usb) ? deviceName : null);
                    }

                    InvokeOnMainThread(() =>
                    {
                        indicator.Dismiss();
                    });
                });

                InvokeOnMainThread(() =>
                {
                    indicator.Show(
                   displayStringService.GetString("DEV_SEARCHING_DEVICE_MESSAGE"),
                   WindowStartupLocation.CenterOwner);
                });

                if (ans.capability is null)
                {
                    return (null, null);
                }

                // The found model name must equal the command-line name exactly once any company
                // name is removed. A substring match is not enough here, unlike the USB check
                // above.
                if (deviceName != CompanyUtil.RemoveCompanyNameIfNeeded(ans.capability.ModelName))
                {
                    new ErrorDialogManager().ShowError(new ErrorInfo(displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE"),
                  displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE")));
                    return (null, null);
                }
            }

            if (!(driverName is null))
            {
                // The driver's friendly name is turned into a network flag, an address, a node
                // name and a model name to search for.
                var info = RDI.Resolve<IStatusMonitorImportService>().GetDiscoverConditionByFriendlyName(driverName);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC, $" CurrentDriver is set {info.net}, {info.ipaddress}, {info.nodeName}, {info.modelname}", driverName, info);
                var currentDevice = ApplicationService.Instance.CurrentDevice;
                if (!(currentDevice is null))
                {
                    switch (currentDevice.ConnectionInfo.Interface)
                    {

                        case Common.Descriptor.Element.ConnectionType.IPV4_NETWORK:
                            // Unlike the device-name branch, this check does not compare the
                            // interface kind. A matching IP address or node name is enough.
                            if (info.ipaddress == currentDevice.ConnectionInfo.IpAddress || info.nodeName == currentDevice.ConnectionInfo.NodeName)
                            {
                                // Call a same device. Do nothing.
                                return (null, null);
                            }
                            break;
                        case Common.Descriptor.Element.ConnectionType.USB:
                            // For USB, the model names must be equal, not just contained.
                            if (info.modelname == currentDevice.ModelName)
                            {
                                // Call a same device. Do nothing.
                                return (null, null);
                            }
                            break;
                    }
                }

                var searchCondition = CreateDiscoverCondition(info.net, info.ipaddress, info.nodeName);
                // For network devices the model filter is null. For USB devices the search filters
                // by the model name taken from the driver.
                ans = SearchDevice(searchCondition
                            , info.net ? null : info.modelname);
            }

            // When both a device name and a driver name are given and the device-name search does
            // not return early, the driver search result replaces the earlier one.
            return ans;
        }
        #endregion

        /// <summary>
        /// The scan key setting dialog command.
        /// </summary>
        private ElravoMvxCommand scanKeySettingDialogView;

        /// <summary>
        /// The search device command.
        /// </summary>
        private ElravoMvxCommand searchDeviceCommand;

        /// <summary>
        /// The information button command.
        /// </summary>
        private ElravoMvxCommand informationButtonCommand;

        /// <summary>
        /// The account button command.
        /// </summary>
        private ElravoMvxCommand accountButtonCommand;

        /// <summary>
        /// The create workflow command.
        /// </summary>
        private ElravoMvxCommand createWorkflowCommand;

        /// <summary>
        /// The item selected command.
        /// </summary>
        private ElravoMvxCommand<IHomeButtonDisplayObject> itemSelectedCommand;

        /// <summary>
        /// The item edit command.
        /// </summary>
        private ElravoMvxCommand<WorkflowDisplayObject> itemEditCommand;

        /// <summary>
        /// The item delete command.
        /// </summary>
        private ElravoMvxCommand<WorkflowDisplayObject> itemDeleteCommand;

        /// <summary>
        /// The status information command.
        /// </summary>
        private ElravoMvxCommand statusInfoCommand;

        /// <summary>
        /// Gets the ScanKeySetting command.
        /// </summary>
        public ElravoMvxCommand ScanKeySettingDialogView
        {
            get
            {
                this.scanKeySettingDialogView = this.scanKeySettingDialogView
                    ?? new ElravoMvxCommand(
                    async () =>
                    {
                        this.messageDialogService.ShowMessageDialog(
                        this.displayStringService.GetString("TOP_LAUNCH_SCAN_SETTING"),
                        this.displayStringService.GetString("TOP_LAUNCH_SCAN_SETTING_CAPTION"),
                        MessageDialogType.OK);

                        // Runs as soon as the dialog has been shown, because the call above is not
                        // awaited.
                        this.HandleDialogMessage(DialogCommands.DISMISS, null);

                    },
                    () => true);

                return this.scanKeySettingDialogView;
            }
        }

        /// <summary>
        /// The view loaded command.
        /// </summary>
        private ElravoMvxCommand viewLoadedCommand;

        /// <summary>
        /// Gets the search device command.
        /// </summary>
        public ElravoMvxCommand SearchDeviceCommand
        {
            get
            {
                this.searchDeviceCommand = this.searchDeviceCommand ?? new ElravoMvxCommand(
                    async () =>
                    {
                        await this.DoDeviceUpdateAndSearch();
                    }, () =>
                    {
                        return true;
                    });

                return this.searchDeviceCommand;
            }
        }

        /// <summary>
        /// Gets the information button command.
        /// </summary>
        public ElravoMvxCommand InformationButtonCommand
        {
            get
            {
                this.informationButtonCommand = this.informationButtonCommand ?? new ElravoMvxCommand(
                    async () =>
                    {
                        InformationViewModel.InitScreenID = ScreenIDs.setting_general;
                        this.navigationService.MoveTo(Pages.Information);
                    })
                    ;

                return this.informationButtonCommand;
            }
        }

        /// <summary>
        ///  Gets the AccountButtonCommand  
        /// </summary>
        public ElravoMvxCommand AccountButtonCommand
        {
            get
            {
                this.accountButtonCommand = this.accountButtonCommand ?? new ElravoMvxCommand(
                    async () =>
                    {
                    })
                    ;

                return this.accountButtonCommand;
            }
        }


        /// <summary>
        /// Gets the create workflow command.
        /// </summary>
        public ElravoMvxCommand CreateWorkflowCommand
        {
            get
            {
                this.createWorkflowCommand = this.createWorkflowCommand ?? new ElravoMvxCommand(
                    async () =>
                    {
                        // Init may not have been called, so a parameter with no connection type is
                        // created on demand.
                        this.navigatedParam = this.navigatedParam ?? new NavigatedParam(ConnectionType.none);
                        // The print input files are re-read on every use so the editor gets the
                        // current list.
                        this.navigatedParam.InputFileUrisOfPrint = (await this.GetInputFilesOfPrintAsync()).ToList();

                        // Null means the editor starts without a chosen template.
                        await this.DoWorkflowCreate(null);
                    })
                    ;

                return this.createWorkflowCommand;
            }
        }

        /// <summary>
        /// Gets the item selected command.
        /// </summary>
        public ElravoMvxCommand<IHomeButtonDisplayObject> ItemSelectedCommand
        {
            get
            {
                this.itemSelectedCommand = this.itemSelectedCommand
                    ?? new ElravoMvxCommand<IHomeButtonDisplayObject>(
                    async (IHomeButtonDisplayObject homeButtonItem) =>
                    {
                        // A null selection is ignored.
                        if (homeButtonItem == null)
                        {
                            return;
                        }

                        WorkflowTemplateDisplayObject selectedWorkflow = homeButtonItem.WorkflowTemplate;

                        // Stops when the device selection dialog is needed and does not succeed.
                        if (!await ShowRuntimeDeviceSelectionDialogIfNeeded(selectedWorkflow))
                        {
                            return;
                        }

                        // Edit-feature buttons open the workflow editor instead of running a
                        // workflow.
                        if (selectedWorkflow.IsEditFeature)
                        {
                            // check device start
                            this.navigatedParam = this.navigatedParam ?? new NavigatedParam(ConnectionType.none);
                            this.navigatedParam.InputFileUrisOfPrint = (await this.GetInputFilesOfPrintAsync()).ToList();
                            await this.EditWorkflowAsync(selectedWorkflow);
                            return;

                            // check device stop
                        }

                        if (homeButtonItem.WorkflowTemplate.HasAuthentication)
                        {
                            // Only devices that use esf authentication refresh the login state
                            // before running. Other devices skip straight to the workflow.
                            if (DeviceStatusDisplayObject.CurrentDevice.DeviceInfoCapability.AuthenticationType == AuthenticationTypes.esf)
                            {
                                try
                                {
                                    // First, check the device login status
                                    this.UpdateDeviceSatus();
                                    // Polls every 200 ms until the status update clears the flag.
                                    // There is no timeout, so this waits as long as the flag stays
                                    // set.
                                    while (this._isUpdatingDevice)
                                    {
                                        await Task.Delay(200);
                                    }

                                    // Device is required to be logged in to execute this function
                                    if (selectedWorkflow.RequiredUserLogin && !DeviceAuthorization.GetInstance().Esf.Esf_IsValid)
                                    {
                                        return;
                                    }
                                }
                                catch
                                {
                                    return;
                                }
                            }

                            var selectedType = homeButtonItem.WorkflowTemplate.TemplateType;
                            // Shortcut templates are queued as shortcut workflows. All other
                            // templates need authentication handling.
                            if (selectedType == WorkflowTemplateDisplayObject.Types.WorkflowTemplateType.Shortcut)
                            {
                                // For shortcut, it should check whether the source file to be printed or it is necessary to select the source file here
                                await this.EnqueueShortcutWorkflow(selectedWorkflow.Workflow as ShortcutWorkflowDisplayObject);
                            }
                            else
                            {
                                // In offline mode, workflows run locally. Otherwise the web
                                // connection workflow runs with the button's app ID.
                                if (ApplicationService.Instance.OfflineManager.IsOfflineMode)
                                {
                                    await this.EnqueueLocalWorkflow(false);
                                }
                                else
                                {
                                    await this.EnqueueWebConnectAuthenticationWorkflow(homeButtonItem.WebConnectAppId);
                                }
                            }
                        }
                        else
                        {
                            // An attachment is required when at least one attached-file setting is
                            // not optional.
                            bool hasRequiredAttachedFile = homeButtonItem.WorkflowTemplate.Function.AttachedFileSettings.Any(r => !r.IsOptional);
                            List<string> attachedFileURLs = new List<string>(this.navigatedParam.InputFileUrisOfPrint);
                            // The shortcut path is taken when a mandatory attachment has no input
                            // file yet, or when the template creates or prints. For example, one
                            // non-optional attachment with an empty file list goes this way.
                            if ((hasRequiredAttachedFile && attachedFileURLs.Count == 0)
                                || homeButtonItem.WorkflowTemplate.HasCreateOrPrintFunction)
                            {
                                // For shortcut, it should check whether the source file to be printed or it is necessary to select the source file here
                                await this.EnqueueShortcutWorkflow(selectedWorkflow.Workflow as ShortcutWorkflowDisplayObject);
                            }
                            else
                            {
                                if (ApplicationService.Instance.OfflineManager.IsOfflineMode)
                                {
                                    await this.EnqueueLocalWorkflow(false);
                                }
                                else
                                {
                                    await this.EnqueueWorkflow();
                                }
                            }
                        }

                        // Re-add to handle an error when switching from cloud to app based scanning and clicking a workflow.
                        API.Shared.AppSleepModeController.Instance.StopAppFunction(API.Shared.AppSleepModeController.Task.Push_scan);
                        // The stop must come before the start so that push scan is restarted and
                        // not left in its old mode. This pair only runs when no earlier branch has
                        // returned.
                        API.Shared.AppSleepModeController.Instance.StartAppFunction(API.Shared.AppSleepModeController.Task.Push_scan);
                    });

                return itemSelectedCommand;
            }
        }


        /// <summary>
        /// Gets the item edit command.
        /// </summary>
        public ElravoMvxCommand<WorkflowDisplayObject> ItemEditCommand
            => this.itemEditCommand = this.itemEditCommand ?? new ElravoMvxCommand<WorkflowDisplayObject>(
                    async (WorkflowDisplayObject editedWorkflow) =>
                    {
                        try
                        {
                            // First, check the device login status
                            this.UpdateDeviceSatus();
                            while (this._isUpdatingDevice)
                            {
                                await Task.Delay(200);
                            }

                            // Device is required to be logged in to execute this function
                            if (editedWorkflow.RequiredUserLogin && !DeviceAuthorization.GetInstance().Esf.Esf_IsValid)
                            {
                                return;
                            }

                            this.navigatedParam = this.navigatedParam ?? new NavigatedParam(ConnectionType.none);
                            this.navigatedParam.InputFileUrisOfPrint = (await this.GetInputFilesOfPrintAsync()).ToList();
                            // The edit works on the workflow's template, not on the display
                            // object.
                            await this.EditWorkflowAsync(editedWorkflow.WorkflowTemplate);
                        }
                        catch
                        {
                            return;
                        }
                    });

        /// <summary>
        /// Gets the item delete command.
        /// </summary>
        public ElravoMvxCommand<WorkflowDisplayObject> ItemDeleteCommand
        {
            get
            {
                this.itemDeleteCommand = this.itemDeleteCommand ?? new ElravoMvxCommand<WorkflowDisplayObject>(
                    async (WorkflowDisplayObject deleteWorkflow) =>
                    {
                        try
                        {
                            // First, check the device login status
                            this.UpdateDeviceSatus();
                            while (this._isUpdatingDevice)
                            {
                                await Task.Delay(200);
                            }

                            // Device is required to be logged in to execute this function
                            if (deleteWorkflow.RequiredUserLogin && !DeviceAuthorization.GetInstance().Esf.Esf_IsValid)
                            {
                                return;
                            }

                            //if user have confirm delete before.
                            if (await this.messageDialogService.ShowMessageDialog(
                            this.displayStringService.GetFormattedString(
                                "WORKFLOW_DELETE_CONFIRMATION_MESSAGE", deleteWorkflow.DisplayName),
                            this.displayStringService.GetString("WORKFLOW_DELETE_CONFIRMATION_TITLE"), MessageDialogType.YesNo) == MessageDialogResult.No)
                            {
                                return;
                            }

                            var selectedWorkflow = deleteWorkflow;
                            var selectedType = selectedWorkflow.TemplateType;

                            if (selectedType == WorkflowTemplateDisplayObject.Types.WorkflowTemplateType.Shortcut)
                            {
                                // For shortcut, it should check whether the source file to be printed or it is necessary to select the source file here
                                await this.DeleteWorkflow((bool result, string scanSetting) =>
                                {
                                    if (result)
                                    {
                                        this.UpdateDeviceSatus();
                                    }
                                    return Task.CompletedTask;
                                }, null, selectedWorkflow);
                            }
                            else
                            {
                                if (ApplicationService.Instance.OfflineManager.IsOfflineMode)
                                {
                                    // for local workflow
                                }
                                else
                                {
                                    // for management workflow
                                    bool result = await this.DeleteMangementWorkflow(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo?.LocalAppList, selectedWorkflow);
                                    {
                                        if (result)
                                        {
                                            // The refresh after a successful deletion lets the
                                            // home buttons reflect the removal.
                                            this.UpdateDeviceSatus();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            return;
                        }
                    });

                return this.itemDeleteCommand;
            }
        }

        /// <summary>
        /// Gets the status information command.
        /// </summary>
        public ElravoMvxCommand StatusInfoCommand
        {
            get
            {
                this.statusInfoCommand = this.statusInfoCommand ?? new ElravoMvxCommand(
                    () =>
                    {
                        // `&&` binds tighter than `||`, so the supply dialog opens when supplies
                        // are listed and the device is not a tank model, or whenever subscription
                        // management is supported. For example, a tank model with subscription
                        // management still gets the dialog. Every other case opens the device's
                        // web page.
                        if (DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.Count != 0
                            && !DeviceStatusDisplayObject.IsTank
                            || DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.MachineSubscriptionManagement))
                        {
                            RDI.Resolve<IStatusInformationDialogService>().Show(this.DeviceStatusDisplayObject);
                        }
                        else
                        {
                            var openEWSService = Mvx.Resolve<IOpenEWSService>();

                            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                            // Opening the web page runs on a pool thread, and the indicator is
                            // dismissed back on the main thread.
                            Task.Run(() =>
                            {
                                openEWSService.Open(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);
                                InvokeOnMainThread(() =>
                                {
                                    indicator.Dismiss();
                                });
                            });

                            InvokeOnMainThread(() =>
                            {
                                indicator.Show(
                                   displayStringService.GetString("APP_PROCESSING_FUNCTION"),
                               WindowStartupLocation.CenterOwner);
                            });
                        }
                    }
                    )
                    ;

                return this.statusInfoCommand;
            }
        }

        /// <summary>
        /// The setting button availability
        /// </summary>
        private bool settingButtonAvailability;

        /// <summary>
        /// Gets or sets a value indicating whether is setting button available.
        /// </summary>
        public bool SettingButtonAvailability
        {
            get
            {
                return this.settingButtonAvailability;
            }
            set
            {
                // Notifications are raised only on an actual change. The title and icon are raised
                // together so that bindings re-read them.
                if (this.settingButtonAvailability != value)
                {
                    this.settingButtonAvailability = value;
                    this.RaisePropertyChanged(() => this.MachineSettingButtonTitle);
                    this.RaisePropertyChanged(() => this.MachineSettingButtonIcon);
                    this.RaisePropertyChanged(() => this.SettingButtonAvailability);
                }
            }
        }

        /// <summary>
        /// Gets the machine setting button title.
        /// </summary>
        /// <value>
        /// The machine setting button title.
        /// </value>
        public string MachineSettingButtonTitle
        {
            get
            {
                // Falls back to the MFP category when there is no device or its info is null.
                if (this.DeviceStatusDisplayObject.CurrentDevice.HasDevice && this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo != null)
                {
                    return this.displayNameService.GetMachineSettingButtonTitle(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.Category);
                }

                // When device is not available, use MFP type as the default
                return this.displayNameService.GetMachineSettingButtonTitle(DeviceInfoCapability.Types.DeviceCategory.mfp);
            }
        }

        /// <summary>
        /// Gets the machine setting button icon.
        /// </summary>
        /// <value>
        /// The machine setting button icon.
        /// </value>
        public string MachineSettingButtonIcon
        {
            get
            {
                if (this.DeviceStatusDisplayObject.CurrentDevice.HasDevice && this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo != null)
                {
                    return this.displayIconService.GetMachineSettingButtonIcon(this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.Category);
                }

                // When device is not available, use MFP type as the default
                return this.displayIconService.GetMachineSettingButtonIcon(DeviceInfoCapability.Types.DeviceCategory.mfp);
            }
        }

        /// <summary>
        /// Gets a value indicating whether is workflow creation available.
        /// </summary>
        public bool WorkflowCreationAvailability
        {
            get
            {
                // With no device, creation is allowed without consulting the change-default
                // service.
                if (!DeviceStatusDisplayObject.CurrentDevice.HasDevice)
                {
                    return true;
                }

                if (Mvx.CanResolve<IChangeDefaultService>() && Mvx.Resolve<IChangeDefaultService>().ShouldHideCreateWorkflowButton())
                {
                    return false;
                }

                // A new template service is built on each read from the current device's
                // capability.
                WorkflowTemplateService workflowTemplateService = new WorkflowTemplateService(ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability, this.functionListService, this.functionDisplayService);

                // True only when at least one workflow function is available.
                return workflowTemplateService.GetWorkflowFunctions().Any();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the account setting is enabled.
        /// </summary>
        public bool IsAccountSettingEnabled
        {
            get
            {
                IServiceVisibilityChecker serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
                var localService = Mvx.Resolve<ILocalizeService>();
                // Enabled only for a country that passes the check and is outside the European
                // area.
                if (serviceVisibilityChecker.CheckBPlusCountry(false) && !localService.IsEuropeanArea())
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether current user should confirm password before modify a restricted workflow
        /// </summary>
        public bool ShouldConfirmPassword
        {
            get
            {
                // The settings are read again on every get, so changes apply without a reload.
                var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

                // Requires a high-end model and the administrator's restriction flag. With no
                // device or no capability, the result is false.
                return (ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability?.IsHighEndModel ?? false)
                       && applicationSettingService.AppSetting.AdministratorSetting.IsRestrictWorkflowModify;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is logged in.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                return this.isLoggedIn;
            }

            set
            {
                // On a change, only AccountImageSource is notified.
                if (this.isLoggedIn != value)
                {
                    this.isLoggedIn = value;
                    this.RaisePropertyChanged(() => this.AccountImageSource);
                }
            }
        }

        /// <summary>
        /// The device select is logged uder this account 
        /// </summary>
        private bool isLoggedIn;

        /// <summary>
        /// The current supply status list 
        /// </summary>
        private List<SupplyStatus> currentSupplyStatusList;

        /// <summary>
        /// value to set the basket in icon after the device is added to the settings 
        /// </summary>
        private bool updateBasketInIconAfterAddDevice;

        /// <summary>
        /// value to show the device is running.
        /// </summary>
        private int deviceSelectedRunning;

        /// <summary>
        /// Gets the account image source.
        /// </summary>
        public string AccountImageSource
        {
            get
            {
                // These pack URIs point into the resources assembly, and the images must exist at
                // these paths.
                if (!this.IsLoggedIn)
                {
                    return "pack://application:,,,/Elravo.UI.Wpf.Resources;component/Resources/Image/05_Home_Status_WorkFlow/png/top_not_logged_in.png";
                }

                return "pack://application:,,,/Elravo.UI.Wpf.Resources;component/Resources/Image/05_Home_Status_WorkFlow/png/top_login.png";
            }
        }

        /// <summary>
        /// Initializes the specified navigated param.
        /// </summary>
        /// <param name="p">The navigated param.</param>
        public void Init(NavigatedParam p)
        {
            // The parameter may be null. Several commands replace a null parameter with a default.
            this.navigatedParam = p;
        }
    }
}
