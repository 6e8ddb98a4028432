/*
 * Builds and drives the home screen of the top page: the constructor wires services, refreshes
 * device and login state the first time the page opens, builds one button collection from the
 * device's functions and stored workflows, and starts a background check that asks the user to
 * pick a device when none can be restored. Function buttons map to handlers that check
 * availability and then open a dialog, navigate, or run a service setup flow. Setup flows run on
 * the main thread and then refresh the workflow buttons. Background work goes through Task.Run,
 * and changes to the button collection are routed back with InvokeOnMainThread.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using ElravoException = Elravo.Common.Error.ElravoCoreException;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel : DeviceStatusPollingViewModelBase,
         IPrintSourceDialogListener, IMessageDialogListener,
        ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener,
        IWorkflowGuidanceDialogListener
    {
        public TopViewModel(IFunctionListService functionListService,
                            IFunctionDisplayService functionDisplayService,
                            IPrintSourceDialogService printSourceDialogService,
                            INavigationService navigationService,
                            IMessageDialogService messageDialogService,
                            ISettingStoreService settingStoreService,
                            IWebBrowserService webBrowserService,
                            ISelectDeviceInformationDialogService selectDeviceInformationDialogService,
                            IOperationRelayService operationRelayService)

        {
            this.functionListService = functionListService;
            this.functionDisplayService = functionDisplayService;
            this.printSourceDialogService = printSourceDialogService;
            this.navigationService = navigationService;
            this.messageDialogService = messageDialogService;
            this.settingStoreService = settingStoreService;
            // The current page is marked as Top here, so navigation state reflects this page from
            // the moment it is constructed.
            this.navigationService.CurrentPage = Pages.Top;
            this.selectDeviceInformationDialogService = selectDeviceInformationDialogService;
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
            AppUpdateViewModel = new AppUpdateViewModel();

            //ステータス表示
            TopStatusViewModel = new TopStatusViewModel(DeviceStatusDisplayObject);

            this.displayIconService = Mvx.Resolve<IDisplayIconService>();
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.operationRelayService = operationRelayService;
            this.offeringCapability = Mvx.Resolve<IOfferingCapability>();

            // Each change of the selected device refreshes subscription, device and supply
            // information; the image path is ignored and the callback always reports true once the
            // refresh finishes.
            DeviceStatusDisplayObject.OnCurrentDeviceChanged = async (DeviceInfoCapability deviceInfo, string deviceImagePath) =>
            {
                await UpdateDeviceInformation(deviceInfo);
                return true;
            };

            // Navigation data left over from an earlier screen is cleared on every construction of
            // this page.
            NavigationDataStore.GetInstance().ClearData();
            IDataStoreService dataStoreService = Mvx.Resolve<IDataStoreService>();
            IFileService fileService = Mvx.Resolve<IFileService>();
            // This replaces the injected setting store with one built from the resolved data store
            // and file services, so every later use of the field in this class, such as workflow
            // import and the workflow list, goes through this instance.
            this.settingStoreService = new SettingStoreService(dataStoreService, fileService);
            // The block runs only while the first-launch flag is set and a device is selected; the
            // finally below clears the flag, so later constructions skip the status query.
            if (ApplicationService.Instance.IsFirstLaunch && DeviceStatusDisplayObject.CurrentDevice.HasDevice) //トップ画面を最初に開くときのみ最新状態取得
            {
                try
                {
                    var deviceInfo = DeviceStatusDisplayObject.CurrentDevice.DeviceInfo;
                    IBasketInDialogService basketService = Mvx.Resolve<IBasketInDialogService>();
                    var featureCustomizeSetting = RDI.Resolve<IFeatureCustomizeSettingService>().LoadSetting(Mvx.Resolve<IDataStoreService>());

                    // The status call runs on the thread pool and is blocked on with Result, so
                    // the constructor waits for it; a failure arrives wrapped in an
                    // AggregateException and lands in the catch below.
                    var GetDeviceStatusResult = Task.Run(async () =>
                    {
                        return await offeringCapability.GetDeviceStatusAsync(deviceInfo.ProductLine, deviceInfo.DeviceId);
                    }
                    ).Result;

                    // Every step is null-conditional, so a missing status, subscription block or
                    // mode string yields null, and null == true is false. Example:
                    // InSubscriptionMode "On" gives true, and a null status gives false.
                    bool isInSubscriptionMode = GetDeviceStatusResult?.DeviceStatus?.SubscInformation?.InSubscriptionMode?.Contains("On") == true;
                    
                    // Basket-in referrals count only when the feature setting does not disable
                    // them and the basket service supports basket-in or an online shop for this
                    // device.
                    bool hasEcoFester = !featureCustomizeSetting.DisableBasketInReferrals && basketService.IsSupportBasketInOrOnlineShop(deviceInfo);

                    // The buy-supplies button is shown only when the device is not in subscription
                    // mode and basket-in is available. Example: subscription on gives false
                    // whatever the basket check says.
                    ApplicationService.Instance.IsShowBuySuppliesButton = !isInSubscriptionMode && hasEcoFester;
                }
                catch(Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to get device status on first launch", additionalObjects: LogOutput.ObjectContainer(e));
                }
                finally
                {
                    // Clearing the flag in finally means a failed status query still counts as the
                    // first launch having happened.
                    ApplicationService.Instance.IsFirstLaunch = false;
                }
            }

            ApplicationService applicationService = ApplicationService.Instance;
            UserAuthenticationService userAuthenticationService = UserAuthenticationService.Instance;
            IServiceVisibilityChecker serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
            bool IsFirstLaunch = false;
            // Authentication is refreshed here only while the top view is not yet marked as shown
            // and the visibility checker accepts the country for a false argument.
            if (!applicationService.IsAlreadyShownTopView && serviceVisibilityChecker.CheckBPlusCountry(IsFirstLaunch))
            {
                try
                {
                    // Before checking user authentication, connect to Offering Server
                    Task.Run(async () => await Mvx.Resolve<IOfferingConnectService>().ConnectOfferingAsync()).Wait();
                    // This runs only after the offering connection has finished waiting; if either
                    // call throws, the rest of the try is skipped and the error is logged, so
                    // construction still continues.
                    Task.Run(async () => await UserAuthenticationService.Instance.UpdateUserAuthenticationAsync(true)).Wait();
                }
                catch(Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to check user authentication on first top view", additionalObjects: LogOutput.ObjectContainer(e));
                }
            }

            // Login state is read after the optional refresh above, so it reflects that update
            // when one ran.
            IsLoggedIn = userAuthenticationService.IsLoggedIn;
            // Buttons are built after the login and device state above has been settled.
            this.HomeButtonCollection = CreateHomeButtonCollection();

            // The device check is stored and not awaited, so the constructor returns while it
            // waits for app start-up.
            this._deviceUpdateTask = LaunchDeviceCheckingTask();
        }

        private ObservableCollection<IHomeButtonDisplayObject> CreateHomeButtonCollection()
        {
            var deviceInfo = DeviceStatusDisplayObject.CurrentDevice.DeviceInfo;
            IEnumerable<IHomeButtonDisplayObject> functionButtonList = GetFunctionButtonList(deviceInfo);
            IEnumerable<IHomeButtonDisplayObject> workflowButtonList = GetWorkflowButtonList(deviceInfo);
            // Function buttons come first and workflow buttons after them; both inputs are lazy,
            // so the display objects are created here when the collection copies them.
            return new ObservableCollection<IHomeButtonDisplayObject>(functionButtonList.Concat(workflowButtonList));
        }

        private async Task RefreshTokenIfExpiredAsync()
        {
            IUserAuthenticationService userAuthentication = UserAuthenticationService.Instance;
            // The token is renewed only when it has expired; a valid token is left as is.
            if (userAuthentication.IsTokenExpired())
            {
                await userAuthentication.UpdateAuthenticationTokenAsync();
            }
        }

        private async Task UpdateUserAuthenticationAsync()
        {
            await UserAuthenticationService.Instance.UpdateUserAuthenticationAsync(false);
        }

        private async Task ImportWorkflowIfNeededAsync()
        {
            // Without a logged-in user there is no account workflow list to fetch, so the method
            // returns at once.
            if (!UserAuthenticationService.Instance.IsLoggedIn) return;

            IWorkflowAccessService workflowsAccess = Mvx.Resolve<IWorkflowAccessService>();
            try
            {
                var workflow = await workflowsAccess.GetWorkflows(-1);

                // The account's workflow files are imported for the current device like exported workflow files.
                var device = ApplicationService.Instance.DeviceManager.CurrentDevice;
                WorkflowManager.ImportWorkflow(device.DeviceInfoCapability, workflow, Mvx.Resolve<IWorkflowImportExportService>(),
                    Mvx.Resolve<IFileService>(), this.settingStoreToXMLService, this.settingStoreService);
                // The workflow buttons are refreshed on the main thread because they change the
                // bound button collection.
                this.InvokeOnMainThread(() => this.UpdateWorkflowButton(device));
            }
            catch (Exception e)
            {
                // A failed fetch or import is only logged; the workflow buttons keep their
                // previous state.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to import workflow from server", sender: this, additionalObjects: LogOutput.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Returns false once the guidance has been shown; otherwise true when combined print and
        /// scan use reaches the threshold. Example: print 3 and scan 2 give 5, which returns true
        /// only when enoughFunctionUsageCount is 5 or less.
        /// </summary>
        private bool ShouldIntroduceWorkflow()
        {
            // Settings are read fresh on every call, so usage counts and the shown flag are
            // current.
            ApplicationSettingService applicationSettingService = new ApplicationSettingService(settingStoreToXMLService);
            ApplicationSetting applicationSetting = applicationSettingService.AppSetting;
            if (applicationSetting.WorkflowGuidanceHasShown)
            {
                return false;
            }

            int printUsageCount = applicationSetting.PrintUsageCount;
            int scanUsageCount = applicationSetting.ScanUsageCount;
            return printUsageCount + scanUsageCount >= enoughFunctionUsageCount;
        }

        private void OpenGuidance(bool canControlShowNextTime)
        {
            var guidanceService = Mvx.Resolve<IWorkflowGuidanceDialogService>();
            // This view model is passed as the dialog's listener, together with the caller's flag
            // for whether the "show next time" choice can be changed.
            guidanceService.Show(this, canControlShowNextTime, true);
        }

        private bool ShouldShowGuidance()
        {
            ApplicationSettingService applicationSettingService = new ApplicationSettingService(settingStoreToXMLService);
            ApplicationSetting applicationSetting = applicationSettingService.AppSetting;
            // The stored preference alone decides this; no usage count is involved.
            return applicationSetting.ShouldShowGuidanceSetting;
        }

        private void OpenCreateWorkflowDialog()
        {
            DeviceContext device = ApplicationService.Instance.DeviceManager.CurrentDevice;
            NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();

            // The store is cleared before the create-mode values are set, so nothing from an
            // earlier flow leaks into the new workflow.
            navigationDataStore.ClearData();
            navigationDataStore.WorkflowMode = WorkflowMode.Create;
            // A new workflow starts with scan as its only input action and local save as its only
            // output action.
            navigationDataStore.WorkflowInputActionTypes = new List<WorkflowActionType>() { WorkflowActionType.Scan };
            navigationDataStore.WorkflowOutputActionTypes = new List<WorkflowActionType>() { WorkflowActionType.SaveLocal };
            navigationDataStore.WorkflowTargetDeviceContext = device;

            IWorkflowSettingDialogService workflowSettingDialogService = Mvx.Resolve<IWorkflowSettingDialogService>();
            // The dialog is told whether the current device is a high-end model.
            workflowSettingDialogService.Show(device.DeviceInfoCapability.IsHighEndModel);
        }

        private IEnumerable<IHomeButtonDisplayObject> GetFunctionButtonList(DeviceInfoCapability deviceInfo)
        {
            // The null-conditional chain passes null when there is no device manager or no current
            // device.
            ServiceInformation serviceInformation = ApplicationService.Instance.DeviceManager?.CurrentDevice?.ServiceInformation;
            IEnumerable<Function> functionList = this.functionListService.GetFunctionList(deviceInfo, serviceInformation);
            var functionActions = GetFunctionButtonAction();
            // Every Function the list service returns must have an entry in the action table; the
            // dictionary indexer throws KeyNotFoundException for a missing one.
            return functionList.Select(e => new FunctionDisplayObject(e, functionDisplayService, functionActions[e], deviceInfo, serviceInformation)
            {
                NotificationCheckablityChecker = () => this.IsDeviceOnline
            });
        }

        private Dictionary<Function, Action> GetFunctionButtonAction()
        {
            // Each async handler is wrapped in a plain Action, so invoking a button starts its
            // task without the caller awaiting it.
            Dictionary<Function, Action> actions = new Dictionary<Function, Action>();
            actions.Add(Function.Print, async () => await CallPrintFunction());
            actions.Add(Function.Scan, async () => await CallScanFunction());
            actions.Add(Function.Copy, async () => await CallCopyFunction());
            // Fax and None map to empty actions, so tapping those buttons does nothing in this
            // class.
            actions.Add(Function.Fax, () => { });
            actions.Add(Function.SubscriptionService, async () => await CallSubscriptionServiceFunction());
            actions.Add(Function.BPlus, async () => await CallBplusServiceFunction());
            actions.Add(Function.BasketIn, async () => await CallBasketInServiceFunction());
            actions.Add(Function.None, () => { });
            return actions;
        }

        private async Task CallPrintFunction()
        {
            // The availability check is queued as a background task and not awaited, so the print
            // source dialog opens without waiting for its result.
            LogUtils.PushAsyncTask(async () => await functionListService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.Print, messenger));

            // The loading flag is cleared before the dialog is shown.
            LoadingState.GetInstance().IsLoading = false;

            DeviceContext context = ApplicationService.Instance.DeviceManager.CurrentDevice;
            DeviceInfoCapability deviceInfo = context.DeviceInfoCapability;
            // This view model is passed to the print source dialog as its listener.
            this.printSourceDialogService.Show(this);
        }

        private async Task CallScanFunction()
        {
            // As with print, the availability check runs in the background while the page moves
            // on.
            LogUtils.PushAsyncTask(async () => await functionListService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.Scan, messenger));

            LoadingState.GetInstance().IsLoading = false;
            // Navigation data is cleared before moving to the pre-scan page, so that page starts
            // without earlier values.
            NavigationDataStore.GetInstance().ClearData();
            this.navigationService.MoveTo(Pages.ScanBefore);
        }

        private async Task CallCopyFunction()
        {
            // Unlike print and scan, copy waits for the availability check; if the check throws,
            // navigation to the copy page is skipped.
            await functionListService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.Copy, messenger);
            this.navigationService.MoveTo(Pages.Copy);
        }

        private async Task CallSubscriptionServiceFunction()
        {
            try
            {
                // Any failure from the check onward is caught and logged below, so the
                // subscription flow simply stops.
                await this.functionListService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.SubscriptionService, messenger);
                DeviceContext context = Mvx.Resolve<IDeviceManager>().CurrentDevice;
                LoadingState.GetInstance().IsLoading = false;
                // The device information dialog is closed before the wait indicator appears.
                this.selectDeviceInformationDialogService.Dismiss();

                ICircleIndicatorDialogService indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                var userAuthenticationService = UserAuthenticationService.Instance;

                // Authentication and subscription updates run on a pool thread; the finally closes
                // the indicator even when an update throws.
                await Task.Run(async () =>
                {
                    try
                    {
                        indicator.SetMessage("LAU_WAIT_MESSAGE");
                        indicator.Show();
                        await userAuthenticationService.UpdateUserAuthenticationAsync(false);

                        // Subscription data is fetched and the enroll status set to subscription
                        // only when the refreshed authentication shows a logged-in user.
                        if (userAuthenticationService.IsLoggedIn)
                        {
                            await userAuthenticationService.UpdateAllSubscriptionInformationAsync();
                            userAuthenticationService.DeviceEnrollStatus = ServiceSetupConstants.ServiceStatus.Subscription;
                        }
                    }
                    finally
                    {
                        indicator.Dismiss();
                    }
                });

                // The setup flow starts on the main thread after the background update finishes;
                // passing false selects the setting-panel entry point.
                this.InvokeOnMainThread(() => {
                    this.RunSubscriptionSetupService(context, false);
                });
            }
            catch(Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to call function", sender: "CallSubscriptionServiceFunction", additionalObjects: LogOutput.ObjectContainer(e));
            }
        }

        private async Task CallBplusServiceFunction()
        {
            try
            {
                await this.functionListService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.BPlus, messenger);

                DeviceContext context = Mvx.Resolve<IDeviceManager>().CurrentDevice;
                LoadingState.GetInstance().IsLoading = false;
                this.selectDeviceInformationDialogService.Dismiss();

                ISubscriptionSetupService subscriptionSetupService = Mvx.Resolve<ISubscriptionSetupService>();
                // A possible cancellation is checked before the subscription flag is read, so the
                // branch below uses the updated service information.
                await subscriptionSetupService.CheckCancelSubscription(context);

                // With an existing subscription the state is refreshed in place; without one the
                // setup flow is run.
                if (context.ServiceInformation.HasBPlusSubscription)
                {
                    // On the pool thread, authentication is refreshed behind the indicator, then
                    // function visibility is reset and rebuilt, the workflow list reloaded, and
                    // the workflow buttons updated, in that order.
                    await Task.Run(async () =>
                    {
                        ICircleIndicatorDialogService indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                        try
                        {
                            indicator.SetMessage("LAU_WAIT_MESSAGE");
                            indicator.Show();
                            await UserAuthenticationService.Instance.UpdateUserAuthenticationAsync(false);
                        }
                        finally
                        {
                            indicator.Dismiss();
                        }
                        ApplicationService.Instance.FunctionVisibilityManager.Reset();
                        await ApplicationService.Instance.FunctionVisibilityManager.UpdateAsync(context, true);
                        await WorkflowManager.RefreshWorkflowListAsync(ApplicationService.Instance.SettingService, context.DeviceInfoCapability);
                        UpdateWorkflowButton(context);
                    });
                }
                else
                {
                    // Setup runs on the main thread, and the workflow button update is queued
                    // again after it.
                    this.InvokeOnMainThread(() => {
                        this.RunBplusSetupService(context, false);
                        this.InvokeOnMainThread(() =>
                        {
                            this.UpdateWorkflowButton(context);
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                // Any failure in availability, cancellation or setup is logged here and stops the
                // flow.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to call function", sender: "CallBplusServiceFunction", additionalObjects: LogOutput.ObjectContainer(ex));
            }
        }

        private void RunSubscriptionSetupService(DeviceContext context, bool fromDeviceSelected)
        {
            InvokeOnMainThread(() =>
            {
                ISubscriptionSetupService subscriptionSetupService = Mvx.Resolve<ISubscriptionSetupService>();
                // The entry point comes from the flag: true means device selection, false means
                // the setting panel.
                subscriptionSetupService.Run(context,
                    fromDeviceSelected ? SetupRoot.FromDeviceSelect : SetupRoot.FromSettingPanel);
                string currentRegion = Mvx.Resolve<ILocalizeService>().GetCurrentRegion();
                // The authentication refresh is skipped when the current region is "US" or "CA".
                // Example: region "JP" passes true, and region "US" passes false.
                UpdateServiceHomeButton(context, currentRegion != "US" && currentRegion != "CA");
                // The B-plus enroll state is copied into the setup log before the log is uploaded
                // when needed.
                ServiceSetupLogInformation.Instance.EnrollBplus = UserAuthenticationService.Instance.IsEnrollBPlus;
                ServiceSetupLogInformation.Instance.UploadSetupLogIfNeeded(context.DeviceInfoCapability);
            });
        }

        private async Task CallBasketInServiceFunction()
        {
            var functionService = Mvx.Resolve<IFunctionListService>();
            // Only the availability check is awaited; after it the loading flag is cleared and the
            // device dialog closed, and nothing else follows in this method.
            await functionService.CheckFunctionAvailability(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, Function.BasketIn, messenger);

            DeviceContext context = Mvx.Resolve<IDeviceManager>().CurrentDevice;
            LoadingState.GetInstance().IsLoading = false;
            this.selectDeviceInformationDialogService.Dismiss();
        }

        /// <summary>
        /// The returned flag is whatever the setup service reported inside the main-thread action;
        /// if that action has not run when the method returns, false is returned.
        /// </summary>
        private bool RunBplusSetupService(DeviceContext context, bool fromDeviceSelected)
        {
            bool hasCanceled = false;
            InvokeOnMainThread(() =>
            {
                IBplusSetupService bplusSetupService = Mvx.Resolve<IBplusSetupService>();
                hasCanceled = bplusSetupService.Run(context, fromDeviceSelected ? SetupRoot.FromDeviceSelect : SetupRoot.FromSettingPanel);
                // The default argument always refreshes authentication before the workflow buttons
                // are updated.
                UpdateServiceHomeButton(context);
                ServiceSetupLogInformation.Instance.EnrollBplus = UserAuthenticationService.Instance.IsEnrollBPlus;
                ServiceSetupLogInformation.Instance.UploadSetupLogIfNeeded(context.DeviceInfoCapability);
            });
            return hasCanceled;
        }

        /// <summary>
        /// Same sequence as the other setup runners: run setup on the main thread, refresh the
        /// service buttons, then record and upload the setup log.
        /// </summary>
        private void RunOneBenefitSetupService(DeviceContext context, bool fromDeviceSelected)
        {
            InvokeOnMainThread(() => 
            {
                IOneBenefitSetupService oneBenefitSetupService = Mvx.Resolve<IOneBenefitSetupService>();
                oneBenefitSetupService.Run(context, fromDeviceSelected ? SetupRoot.FromDeviceSelect : SetupRoot.FromSettingPanel);

                UpdateServiceHomeButton(context);
                ServiceSetupLogInformation.Instance.EnrollBplus = UserAuthenticationService.Instance.IsEnrollBPlus;
                ServiceSetupLogInformation.Instance.UploadSetupLogIfNeeded(context.DeviceInfoCapability);
            });
        }

        /// <summary>
        /// サービスの加入有無をチェックしてホームボタンを更新
        /// </summary>
        private void UpdateServiceHomeButton(DeviceContext context, bool isServiceInfoUpdate = true)
        {
            // サービスの加入有無を取得
            var serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
            // The indicator is resolved here so the background task below can show and dismiss it.
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
            var userAuthenticationService = UserAuthenticationService.Instance;
            // This task is not awaited, so the method queues the workflow-button refresh below
            // without waiting for the indicator or the authentication update.
            Task.Run(async () =>
            {
                try
                {
                    indicator.SetMessage("LAU_WAIT_MESSAGE");
                    indicator.Show();

                    // When the caller passes false only the indicator is shown and dismissed, and
                    // authentication is left untouched.
                    if (isServiceInfoUpdate)
                    {
                        await userAuthenticationService.UpdateUserAuthenticationAsync(true);
                    }
                }
                finally
                {
                    indicator.Dismiss();
                }
            });

            this.InvokeOnMainThread(() =>
            {
                // Workflow buttons are refreshed only when the collection already holds at least
                // one workflow button.
                if (HomeButtonCollection.Count(h => h is WorkflowDisplayObject) > 0)
                {
                    this.UpdateWorkflowButton(context);
                }
            });
        }

        private async Task WaitInitializationTask()
        {
            // Completes when the app launch task completes, so callers run after start-up
            // initialisation.
            await LoadingState.GetInstance().LaunchingAppTask;
        }

        private IEnumerable<IHomeButtonDisplayObject> GetWorkflowButtonList(DeviceInfoCapability deviceInfo)
        {
            // The local variable is the XML setting service, while this.settingStoreService is the
            // field; both are passed to the workflow manager.
            ISettingStoreToXMLService settingStoreService = Mvx.Resolve<ISettingStoreToXMLService>();
            List<Workflow> workflowList = WorkflowManager.GetWorkflowList(deviceInfo, settingStoreService, this.settingStoreService);
            IEnumerable<string> pushWorkflowList = WorkflowManager.GetAllPushWorkflowIdList(settingStoreService, this.settingStoreService);

            // Select is lazy, so these display objects are built when the caller enumerates the
            // result, as CreateHomeButtonCollection does.
            var result = workflowList.Select(w =>
            {
                return new WorkflowDisplayObject(w, displayIconService, displayNameService)
                {
                    Onclicked = () => operationRelayService.WorkflowSelection(w),
                    IsPushTarget = pushWorkflowList.Contains(w.Id)
                };
            });

            return result;
        }

        private async Task<bool> RestoreDeviceManagerCurrentDeviceIfNeededAsync()
        {
            // Restore the select network device.
            // When BasketIn preform, LAUCH will re-created device manager, current device may be lost
            if (!ApplicationService.Instance.DeviceManager.HasDevice && Settings.GetInstance().LaunchAppDevice.Model != null)
            {
                var launchAppDevice = Settings.GetInstance().LaunchAppDevice;
                // Local devices are searched for a local launch device, network devices for any
                // other type, both by device ID.
                if (launchAppDevice.DeviceType == DeviceTypes.Local)
                {
                    var device = ApplicationService.Instance.DeviceManager.LocalDevices.Find(d => d.DeviceId == launchAppDevice.DeviceId);
                    if (device != null)
                    {
                        // The found device is marked selected before it becomes current; when no
                        // ID matches, the manager stays without a device.
                        device.IsSelected = true;
                        ApplicationService.Instance.DeviceManager.SetCurrentDevice(device);
                    }
                }
                else
                {
                    var device = ApplicationService.Instance.DeviceManager.NetworkDevices.Find(d => d.DeviceId == launchAppDevice.DeviceId);
                    if (device != null)
                    {
                        device.IsSelected = true;
                        ApplicationService.Instance.DeviceManager.SetCurrentDevice(device);
                    }
                }
                // Both paths return the manager's state after any restore. Example: a saved
                // network device that is no longer listed leaves HasDevice false, so the no-device
                // dialog follows.
                return ApplicationService.Instance.DeviceManager.HasDevice;
            }
            return ApplicationService.Instance.DeviceManager.HasDevice;
        }

        private void ShowNoDeviceDialog()
        {
            string title = displayStringService.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_TITLE");
            string message = displayStringService.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE");

            // "Select now" opens the device selection dialog with this view model as its listener.
            var buttonSelectDeviceNow = new MessageDialogButton()
            {
                Title = displayStringService.GetString("DEV_SELECT_DEVICE_NOW_FUNCTION"),
                PressedAction = () => Mvx.Resolve<ISelectDeviceDialogService>().Show(this),
            };
            var buttonSelectDeviceLater = new MessageDialogButton()
            {
                Title = displayStringService.GetString("DEV_SELECT_DEVICE_LATER_FUNCTION"),
                PressedAction = () => { },
            };
            List<MessageDialogButton> buttons = new List<MessageDialogButton> { buttonSelectDeviceNow, buttonSelectDeviceLater };
            // A question dialog with both buttons is shown, and this view model is its listener.
            messageDialogService.Show(
                this,
                MessageDialogType.Question,
                title,
                message,
                buttons,
                false);
        }

        private async Task LaunchDeviceCheckingTask()
        {
            // The check starts only after app launch initialisation has finished.
            await WaitInitializationTask();

            // The loop then polls the application-started flag, waiting
            // APPLICATION_INITIALIZATION_WAITTIME_DELTA between checks.
            while (!LifeCycleViewModel.ApplicationStarted)
            {
                await Task.Delay(APPLICATION_INITIALIZATION_WAITTIME_DELTA);
            }
            bool hasDevice = await RestoreDeviceManagerCurrentDeviceIfNeededAsync();

            if (!hasDevice)
            {
                // The user is asked to choose a device only when none was selected and none could
                // be restored.
                ShowNoDeviceDialog();
            }
        }

        private async Task UpdateDeviceInformation(DeviceInfoCapability device)
        {
            // This call is outside any try, so its exceptions reach the device-change callback and
            // the rest of the method is skipped.
            await UserAuthenticationService.Instance.UpdateAllSubscriptionInformationAsync(true);

            var deviceService = Mvx.Resolve<IDeviceFunctionService>();
            var offeringCapability = Mvx.Resolve<IOfferingCapability>();
            try
            {
                // The three catches split failures: a device not found on the offering server runs
                // the error's default action, other library exceptions are logged, and everything
                // else goes to the shared list handler.
                await deviceService.UpdateDeviceInformation(device);
            }
            catch (DeviceNotFoundOnOfferingServerException ex)
            {
                var errorResult = new ElravoErrorInfo(ex.ErrorType);
                var action = errorResult.DefaultAction;
                action.Execute();
            }
            catch (ElravoException e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ElravoException, "", sender: this, additionalObjects: LogOutput.ObjectContainer(new object[] { device, e.ToString() }));
            }
            catch (Exception e)
            {
                ElravoListViewModelUtils<int>.HandleException(e, 0, false, this, device);
            }

            // Update supply related value
            try
            {
                // Supply status is refreshed in its own try, so it still runs after a failed
                // device update, and its errors are only logged.
                await ApplicationService.Instance.SupplyStatusManager.UpdateSuppliesStatusAsync(this, device);
            }
            catch(Exception e)
            {
                LogOutput.GetInstance().WriteAsync(0, e.Message);
            }
        }

        private void StartMonitoringDeviceStatus()
        {
            // Monitoring starts only when a device is selected; otherwise polling is left as it
            // was.
            if (DeviceStatusDisplayObject.CurrentDevice.HasDevice) //デバイスが選択中
            {
                // Any running poll is stopped first, so only one polling loop follows the current
                // device.
                StopPollingDeviceStatus(); //Polling停止

                DeviceStatusDisplayObject.UpdateShowSupplyInfo();
                // The setting button stays disabled until a status callback reports the device as
                // connected.
                this.SettingButtonAvailability = false;
                StartPollingDeviceStatusIfNeeded(DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, d =>
                {
                    // Each status callback updates the button on the main thread: enabled when the
                    // basic status is Connected, disabled for any other status.
                    InvokeOnMainThread(() =>
                    {
                        //サプライ設定ボタン使用可否
                        if (d.BasicStatus == DeviceBasicStatus.Connected)
                        {
                            this.SettingButtonAvailability = true;
                        }
                        else
                        {
                            this.SettingButtonAvailability = false;
                        }
                    });
                });
            }
        }
    }
}
