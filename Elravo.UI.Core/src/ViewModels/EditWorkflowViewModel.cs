/*
 * Drives the scan workflow editor page in three modes (Run, Create, Edit) and turns the user's
 * scan and file-save choices into a workflow that the save page can pick up. The constructor reads
 * the mode and any existing workflow from NavigationDataStore and builds the breadcrumb. The scan
 * capability is fetched only once the view reports it has loaded. The mode-specific init then
 * fills the current scan display setting and the file action container, either from defaults, from
 * a saved workflow, or from half-edited values left in NavigationDataStore. Dialog callbacks
 * replace those values and rebuild the displayed setting rows. Outside Run mode, hooks registered
 * with ApplicationService ask the user to confirm before leaving with unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{ 
    public class EditWorkflowViewModel :
        MvxViewModel,
        IScanDetailSettingDialogListener,
        IMessageDialogListener,
        IWorkflowFileActionSettingDialogListener
    {
        //-----------------------------------------
        #region Private Field

        private readonly INavigationService navigationService;
        /// <summary>
        /// In Run and Create mode this comes from the application's current device; in Edit mode it
        /// comes from the device stored for the workflow being edited.
        /// </summary>
        private readonly DeviceInfoCapability deviceInfo;
        private readonly IErrorMessageService errorMessageService;
        private readonly IDisplayNameService displayNameService;
        private readonly ILocalizeService localizeService;
        private readonly ErrorDialogManager errorDialogManager;
        /// <summary>
        /// Null until OnViewLoadedCommand succeeds. The settings builders, the PdfA check and the
        /// dialogs all read it, so they depend on the view having loaded first.
        /// </summary>
        private ScanCapability capability;
        /// <summary>
        /// The device default scan settings built by SetUIScanDisplaySetting. It is kept apart from
        /// the current setting so both can be handed to the save page and restored later.
        /// </summary>
        private UIScanDisplaySetting defaultUIScanDisplaySetting;
        private UIScanCapability uiScanCapability;
        private UIScanDisplayCapability uiScanDisplayCapability;
        private UIScanDisplaySetting currentUIScanDisplaySetting;
        private readonly IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService;
        private FileActionType fileActionType;
        private readonly IDisplayStringService displayStringService;
        private readonly IMessageDialogService messageDialogService;
        private readonly IScanDisplaySettingGenerateService scanDisplaySettingGenerateService;
        /// <summary>
        /// These buttons are created once and reused, so the Equals check in ClosingView compares
        /// against the same instance that was put into the dialog.
        /// </summary>
        private MessageDialogButton yesDialogButton;
        private MessageDialogButton noDialogButton;
        private MessageDialogButton selectedButton;
        private Workflow workflow;
        /// <summary>
        /// Set just before navigating to the save page, so the unsaved-changes check lets that
        /// navigation through without a prompt. ClosingView resets it after every check.
        /// </summary>
        private bool isNextButtonClicked;
        /// <summary>
        /// Holds the file action (save) settings. It stays null until a saved workflow or stored
        /// edits are loaded, or the save dialog is first opened.
        /// </summary>
        private WorkflowActionSettingContainer settingContainer;
        /// <summary>
        /// Backing field for the busy flag shown while the scan capability is being fetched.
        /// </summary>
        private bool gettingDeviceInformation;

        #endregion
        //-----------------------------------------
        #region Public Field

        public WorkflowMode WorkflowMode { get; private set; }

        public string WorkflowGuideMessage { get; private set; }

        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        public NavigationStackViewModel NavigationStackViewModel { get; private set; }

        public DeviceInfoDisplayObject DeviceInfoObject { get; private set; }

        public ObservableCollection<SettingDisplayObject> SettingDisplayObjectCollection { get; private set; }

        public UIScanDisplaySetting CurrentUIScanDisplaySetting
        {
            // The setter raises only the Next command's can-execute change and no property change,
            // so bindings on this property itself are not refreshed by assigning it.
            get { return currentUIScanDisplaySetting; }
            private set
            {
                currentUIScanDisplaySetting = value;
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        public bool GettingDeviceInformation
        {
            get { return gettingDeviceInformation; }
            set
            {
                // Only a real change raises notifications, which avoids re-evaluating the three
                // commands when the same value is written again.
                if (gettingDeviceInformation != value)
                {
                    gettingDeviceInformation = value;
                    RaisePropertyChanged(() => GettingDeviceInformation);

                    // These three commands use the busy flag in their can-execute checks.
                    // NextCommand does not, so it is left out here.
                    OpenLocalSaveDialogCommand.RaiseCanExecuteChanged();
                    ScanDetailSettingCommand.RaiseCanExecuteChanged();
                    StartCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool ShouldShowIsSearchableSettingOnMessage
        {
            get
            {
                // IsSearchable is a nullable bool here because the chain short-circuits to null
                // when the view model or its container is missing, and null compared with true is
                // false.
                var isSearchable = FileSaveSettingViewModel?.FileActionSettingContainer?.FileConvertOption.IsSearchable;

                // The result is true only for searchable PDF output. For example, IsSearchable
                // true with FileType.Pdfa gives false, and so does IsSearchable null with Pdf.
                if (isSearchable == true &&
                    FileSaveSettingViewModel?.FileActionSettingContainer?.FileSaveSetting?.FileTypeOption == Common.Descriptor.Element.FileType.Pdf)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion
        //-----------------------------------------
        #region ElravoMvxComand

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Each command is built on first access and cached in its field. The execute
                // lambdas write a trace log entry before acting, and this one is always enabled.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(
                           async () =>
                           {
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                               MoveToPreviousPage();
                           },
                           () => true));
            }
        }

        private ElravoMvxCommand scanDetailSettingCommand;
        public ElravoMvxCommand ScanDetailSettingCommand
        {
            get
            {
                // The can-execute check runs the busy-flag check, so this command stays disabled
                // while the capability is being fetched.
                return scanDetailSettingCommand ?? (scanDetailSettingCommand = new ElravoMvxCommand(
                           async () =>
                           {   
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                               ScanDetailSettingExecute();
                           },
                           () => ScanDetailSettingCanExecute()));
            }
        }

        private ElravoMvxCommand viewLoadedCommand;
        public ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // No can-execute delegate is passed, so the view can trigger loading at any time.
                return viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(
                           async () =>
                           {
                               await OnViewLoadedCommand();
                           }));
            }
        }

        private ElravoMvxCommand nextCommand;
        public ElravoMvxCommand NextCommand
        {
            get
            {
                // Next is enabled only once a save-settings view model exists and at least one
                // scan setting row is shown. Its state is refreshed when the row collection
                // changes, when the save view model is updated, and when the current scan setting
                // is assigned.
                return nextCommand ?? (nextCommand = new ElravoMvxCommand(
                           async () =>
                           {
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                               NavigateToSaveWorkflow();
                           },
                           () =>  FileSaveSettingViewModel != null && SettingDisplayObjectCollection != null && SettingDisplayObjectCollection.Count != 0));
            }
        }

        private ElravoMvxCommand startCommand;
        public ElravoMvxCommand StartCommand
        {
            get
            {
                return startCommand ?? (startCommand = new ElravoMvxCommand(
                           async () =>
                           {
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                               StartWorkflow();
                           },
                           () => !GettingDeviceInformation));
            }
        }

        private ElravoMvxCommand openLocalSaveDialogCommand;
        public ElravoMvxCommand OpenLocalSaveDialogCommand
        {
            get
            {
                return openLocalSaveDialogCommand ?? (openLocalSaveDialogCommand = new ElravoMvxCommand(
                           async () =>
                           {   
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
                               OpenLocalSaveDialog();
                           },
                           () => !GettingDeviceInformation));
            }
        }

        #endregion
        //-----------------------------------------
        #region ViewModel Life Cycle

        /// <param name="navigationService">NavigationService</param>
        /// <param name="displayNameService">DisplayNameService</param>
        /// <param name="displayStringService">DisplayStringService</param>
        /// <param name="settingStoreService">SettingStoreService</param>
        /// <param name="messageDialogService">MessageDialogService</param>
        /// <param name="errorMessageService">ErrorMessageService</param>
        /// <param name="localizeService">LocalizeService</param>
        public EditWorkflowViewModel(
            INavigationService navigationService,
            IDisplayNameService displayNameService,
            IDisplayStringService displayStringService,
            ISettingStoreService settingStoreService,
            IMessageDialogService messageDialogService,
            IErrorMessageService errorMessageService,
            ILocalizeService localizeService)
        {
            // Two services below are taken from the Mvx container rather than from constructor
            // parameters.
            this.navigationService = navigationService;
            this.displayNameService = displayNameService;
            this.displayStringService = displayStringService;
            workflowFileActionSettingDialogService = Mvx.Resolve<IWorkflowFileActionSettingDialogService>();
            this.messageDialogService = messageDialogService;
            this.errorMessageService = errorMessageService;
            this.localizeService = localizeService;
            this.scanDisplaySettingGenerateService = Mvx.Resolve<IScanDisplaySettingGenerateService>();

            this.errorDialogManager = new ErrorDialogManager();

            // The mode and the workflow are read once here. Later steps such as InitRunMode and
            // CreateWorkflow read NavigationDataStore again, so they see whatever has been stored
            // since this point.
            WorkflowMode = NavigationDataStore.GetInstance().WorkflowMode;
            workflow = NavigationDataStore.GetInstance().Workflow;

            SettingDisplayObjectCollection = new ObservableCollection<SettingDisplayObject>();
            // Every Clear and Add on the collection re-evaluates the Next command through this
            // handler.
            SettingDisplayObjectCollection.CollectionChanged += SettingDisplayObjectCollection_CollectionChanged;

            FileSaveSettingViewModel = null;

            // Each case fills in the breadcrumb title, the guide message and the device. Run mode
            // shows the workflow name (empty when there is no workflow). Create mode shows a
            // formatted template title. Edit mode puts the Information page in front of this page.
            this.navigationService.CurrentPage = Pages.EditWorkflow;
            var navigationStackList = new List <NavigationInfo>();

            string pageName;
            switch (WorkflowMode)
            {
                case WorkflowMode.Run:
                    pageName = workflow != null ? workflow.Description.Name : string.Empty;
                    WorkflowGuideMessage = displayStringService.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE");
                    navigationStackList.Add(new NavigationInfo { Page = Pages.EditWorkflow, PageName = pageName });

                    this.deviceInfo = ApplicationService.Instance.CurrentDevice;
                    DeviceInfoObject = new DeviceInfoDisplayObject(this.displayNameService) { DeviceInfo = this.deviceInfo };
                    break;

                case WorkflowMode.Create:
                    pageName = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC"));
                    WorkflowGuideMessage = displayStringService.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE");
                    navigationStackList.Add(new NavigationInfo { Page = Pages.EditWorkflow, PageName = pageName });

                    this.deviceInfo = ApplicationService.Instance.CurrentDevice;
                    DeviceInfoObject = new DeviceInfoDisplayObject(this.displayNameService) { DeviceInfo = this.deviceInfo };
                    break;

                case WorkflowMode.Edit:
                    pageName = string.Format(displayStringService.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE"), workflow != null ? workflow.Description.Name : string.Empty);
                    WorkflowGuideMessage = displayStringService.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE");
                    navigationStackList.Add(new NavigationInfo { Page = Pages.Information, PageName = this.displayNameService.Get(Pages.Information) });
                    navigationStackList.Add(new NavigationInfo { Page = Pages.EditWorkflow, PageName = pageName });

                    this.deviceInfo = NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability;
                    DeviceInfoObject = new DeviceInfoDisplayObject(this.displayNameService) { DeviceInfo = this.deviceInfo };
                    break;
            }

            // The breadcrumb gets one entry in Run and Create mode and two entries in Edit mode.
            NavigationStackViewModel = new NavigationStackViewModel(navigationStackList, this.navigationService);
        }

        #endregion
        //-----------------------------------------
        #region Method

        private void ScanDetailSettingExecute()
        {
            // The current display setting is converted back to a UIScanSetting and then to a
            // ScanParam limited by uiScanCapability. The dialog therefore starts from what the
            // page currently shows, and its result comes back through SettingFinished.
            IScanDetailSettingDialogService service = Mvx.Resolve<IScanDetailSettingDialogService>();
            UIScanSetting currentUIScanSetting = scanDisplaySettingGenerateService.GenerateBack(CurrentUIScanDisplaySetting);
            service.Show(this, deviceInfo, capability, currentUIScanSetting.GetScanParam(uiScanCapability));
        }

        private bool ScanDetailSettingCanExecute()
        {
            return !GettingDeviceInformation;
        }

        private void NavigateToSaveWorkflow()
        {
            // CreateWorkflow runs before store.Workflow is overwritten, because it reads the
            // stored workflow to keep its uuid, creation date, name and confirmation flag.
            NavigationDataStore store = NavigationDataStore.GetInstance();
            store.Workflow = CreateWorkflow();
            store.WorkflowActionSettingContainer = settingContainer;
            // These four values, together with the container, are exactly what
            // HasTempolarySettingsUnderEditing checks. That lets Create and Edit mode restore the
            // in-progress edits when the user comes back from the save page.
            store.WorkflowUIScanSetting = new WorkflowUIScanSetting(uiScanDisplayCapability, uiScanCapability, CurrentUIScanDisplaySetting, defaultUIScanDisplaySetting);

            // Must be set before MoveTo, because the navigation check registered in
            // AddCanCloseViewProcess reads it during the move.
            isNextButtonClicked = true;
            navigationService.MoveTo(Pages.SaveWorkflow, null);
        }

        private void StartWorkflow()
        {
            IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
            // InvokeOnMainThread is passed in so the executor can get back to the UI thread. The
            // executor runs the workflow field captured by the constructor, not the settings
            // currently edited on this page.
            var executor = new WorkflowExecutor(InvokeOnMainThread, displayStringService, progressDialogService);
            executor.Start(workflow);
        }

        private void OpenLocalSaveDialog()
        {
            // When nothing has been loaded yet, a default container for the default file action
            // type is created. It is stored in the field, so it remains even if the dialog never
            // reports a result.
            if (settingContainer == null)
            {
                settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(default(FileActionType));
            }

            // The dialog gets a new container built from the current one. The field is replaced
            // only when the dialog calls SettingFinished.
            workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(settingContainer), capability);
        }

        /// <summary>
        /// View読み込み完了時の処理
        /// </summary>
        private async Task OnViewLoadedCommand()
        {
            // The busy flag disables the detail, save-dialog and start commands until the
            // capability is known.
            this.GettingDeviceInformation = true;
            DeviceContext deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(this.deviceInfo);
            // The device context may already hold the scan capability. An availability check is
            // only requested when it does not.
            if (deviceContext.ScanCapability == null)
            {
                List<Tuple<Function, ElravoErrorInfo>> errorInfoList = await deviceContext.EvaluateFunctionAvailabilityAsync(new List<Function> { Function.Scan });

                // Only Scan was requested, so index 0 is its result. When the check reports an
                // error, the early return leaves the busy flag set, and the three commands that
                // depend on it stay disabled.
                if (errorInfoList[0].Item2 != null)
                {
                    ElravoCoreErrorCode errorCode = errorInfoList[0].Item2.ElravoCoreErrorCode;
                    ShowCapabilityError(errorCode);
                    return;
                }
            }

            // ScanCapability is read again after the evaluation instead of using a value captured
            // before it.
            this.capability = deviceContext.ScanCapability;
            this.GettingDeviceInformation = false;

            // The mode init must run before the two updates below. It sets
            // uiScanDisplayCapability, CurrentUIScanDisplaySetting and possibly settingContainer,
            // and those updates read them.
            switch (WorkflowMode)
            {
                case WorkflowMode.Run:
                    InitRunMode(); 
                    break;
                    
                case WorkflowMode.Create:
                    InitCreateMode();
                    break;
                
                case WorkflowMode.Edit:
                    InitEditMode();
                    break;
            }

            UpdateFileSaveSettingViewModelIfNeeded();
            UpdateSettingDisplayObjectCollection();
        }

        private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
        {
            ErrorInfo errorInfo = errorMessageService.GetScanCapabilityErrorInfo(errorCode, deviceInfo);
            errorDialogManager.ShowError(errorInfo);
        }

        private void InitRunMode()
        {
            // Run mode always loads the stored workflow, and never uses half-edited settings.
            NavigationDataStore store = NavigationDataStore.GetInstance();

            LoadSavedWorkflow(store.Workflow);
        }

        private void InitCreateMode()
        {
            NavigationDataStore store = NavigationDataStore.GetInstance();

            // A non-null stored workflow in Create mode exists after NavigateToSaveWorkflow has
            // run. That is why the in-progress edits are restored only when both it and the
            // temporary settings are present; otherwise defaults are used.
            if (store.Workflow != null && HasTempolarySettingsUnderEditing(store))
            {
                LoadTempolarySettingsUnderEditing(store);
            }
            else
            {
                SetUIScanDisplaySetting();
            }
        }

        private void InitEditMode()
        {
            NavigationDataStore store = NavigationDataStore.GetInstance();

            // In Edit mode an incomplete set of temporary settings falls back to the saved
            // workflow. Only a missing workflow falls through to the device defaults.
            if (store.Workflow != null)
            {
                if (HasTempolarySettingsUnderEditing(store))
                {
                    LoadTempolarySettingsUnderEditing(store);
                }
                else
                {
                    LoadSavedWorkflow(store.Workflow);
                }

                return;
            }

            SetUIScanDisplaySetting();
        }

        private bool HasTempolarySettingsUnderEditing(NavigationDataStore store)
        {
            // All six parts must be non-null. A partially stored set is treated as no set at all,
            // so a caller never restores a mix of stored and default values.
            return store.WorkflowActionSettingContainer != null && 
                   store.WorkflowUIScanSetting != null && 
                   store.WorkflowUIScanSetting.CurrentUIScanDisplaySetting != null &&
                   store.WorkflowUIScanSetting.UIScanCapability != null && 
                   store.WorkflowUIScanSetting.DefaultUIScanDisplaySetting != null &&
                   store.WorkflowUIScanSetting.UIScanDisplayCapability != null;
        }

        private void LoadTempolarySettingsUnderEditing(NavigationDataStore store)
        {
            // These values are taken as stored, without rebuilding anything from the current
            // capability.
            this.uiScanDisplayCapability = store.WorkflowUIScanSetting.UIScanDisplayCapability;
            this.uiScanCapability = store.WorkflowUIScanSetting.UIScanCapability;
            CurrentUIScanDisplaySetting = store.WorkflowUIScanSetting.CurrentUIScanDisplaySetting;
            defaultUIScanDisplaySetting = store.WorkflowUIScanSetting.DefaultUIScanDisplaySetting;
            settingContainer = store.WorkflowActionSettingContainer;

            UpdateFileSaveSettingViewModelIfNeeded();
        }

        private void UpdateFileSaveSettingViewModelIfNeeded()
        {
            // Without a container there is nothing to show, and the save view model remains null,
            // which keeps Next disabled.
            if (settingContainer == null)
            {
                return;
            }

            List<FileType> fileTypeSourceList = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList();

            // PDF/A is offered only when the device lists the PdfA advanced function. For example,
            // a source list of Pdf, Pdfa and Jpeg on a device without it becomes Pdf and Jpeg.
            if (fileTypeSourceList.Contains(FileType.Pdfa))
            {
                if (!capability.AdvancedFunctionsList.Contains(Common.Descriptor.Element.ScanAdvancedFunction.PdfA))
                {
                    fileTypeSourceList.Remove(FileType.Pdfa);
                }
            }

            // The list is then narrowed to the types the container's image converter can output.
            // Where is deferred, so the lambda reads the settingContainer field whenever the
            // sequence is enumerated.
            IEnumerable<FileType> fileTypeCollection = fileTypeSourceList.Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
            // An existing view model only gets the new container. The filtered type list is passed
            // only when the view model is first created.
            if (FileSaveSettingViewModel != null)
            {
                FileSaveSettingViewModel.FileActionSettingContainer = settingContainer;
            }
            else
            {
                FileSaveSettingViewModel = new FileSaveSettingViewModel(settingContainer, fileTypeCollection, false);
            }

            // The searchable flag depends on the container, so it is refreshed together with the
            // view model.
            RaisePropertyChanged(() => FileSaveSettingViewModel);
            RaisePropertyChanged(() => ShouldShowIsSearchableSettingOnMessage);
            NextCommand.RaiseCanExecuteChanged();
        }

        private void LoadSavedWorkflow(Workflow workflow)
        {
            // The defaults are built first, which also sets the capability fields that the loaded
            // values are interpreted against. If loading fails, those defaults stay in place.
            SetUIScanDisplaySetting();

            // Only the first input job and the first output job are read. Zero jobs on either
            // side, or a conversion that yields null, counts as unreadable.
            if (workflow.InputJobsCount > 0 && workflow.OutputJobsCount > 0)
            {
                ScanParam scanParam = WorkflowJobHelper.CreateScanParam(workflow.InputJobsList[0]);
                WorkflowActionSettingContainer container = WorkflowJobHelper.CreateWorkflowActionSettingContainer(workflow.OutputJobsList[0], fileActionType);

                if (scanParam != null && container != null)
                {
                    var currentUIScanSetting = new UIScanSetting(scanParam);
                    CurrentUIScanDisplaySetting = scanDisplaySettingGenerateService.Generate(currentUIScanSetting);
                    settingContainer = container;
                    UpdateFileSaveSettingViewModelIfNeeded();

                    return;
                }
            }

            // The error is shown and the page navigates away. The caller, OnViewLoadedCommand,
            // still goes on to update the view models after this returns.
            ShowUnreadableWorkflowError();
            MoveToPreviousPage();
        }

        private void MoveToPreviousPage()
        {
            // Create and Run mode return to the top page, and Edit mode returns to the Information
            // page. Any other mode value leaves the page where it is.
            switch (WorkflowMode)
            {
                case WorkflowMode.Create:
                case WorkflowMode.Run:
                    navigationService.MoveTo(Pages.Top, null);
                    return;

                case WorkflowMode.Edit:
                    navigationService.MoveTo(Pages.Information, null);
                    return;
            }
        }

        private void SetUIScanDisplaySetting()
        {
            var uiScanSettingManageService = new UIScanSettingManageService();
            IDefaultSettingService deaultSettingStoreService = Mvx.Resolve<IDefaultSettingService>();

            // Both capability objects are derived from the device scan capability, so this
            // requires OnViewLoadedCommand to have set it.
            this.uiScanCapability = UIScanCapability.CreateUIScanCapability(capability);
            this.uiScanDisplayCapability = UIScanDisplayCapability.CreateUIScanDisplayCapability(capability, deviceInfo, false);

            UIScanSetting defaultUIScanSetting = uiScanSettingManageService.GetDefaultUIScanSetting(deviceInfo, uiScanCapability, this.localizeService, deaultSettingStoreService);
            defaultUIScanDisplaySetting = scanDisplaySettingGenerateService.Generate(defaultUIScanSetting);
            // The current setting is a separate instance built from the default, so the two
            // references never point to the same object.
            CurrentUIScanDisplaySetting = new UIScanDisplaySetting(defaultUIScanDisplaySetting);

        }

        private void ShowUnreadableWorkflowError()
        {
            ErrorInfo errorInfo = errorMessageService.GetErrorInfo(WorkflowError.Unreadable);
            errorDialogManager.ShowError(errorInfo);
        }

        private void SettingDisplayObjectCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NextCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Unsaved Workflow Check

        public void Init(object parameter)
        {
            // Registration happens here rather than in the constructor, so the hooks are added
            // only once the view model is initialized.
            RegisterUnsavedWorkflowCheck();
        }

        private void RegisterUnsavedWorkflowCheck()
        {
            // Run mode has nothing to save, so it registers no unsaved-changes checks. ClosingView
            // also returns true for it.
            if (this.WorkflowMode != WorkflowMode.Run)
            {
                this.AddCanCloseViewProcess();
                this.AddOnCloseViewProcess();
            }
        }

        private void UnregisterUnsavedWorkflowCheck()
        {
            if (this.WorkflowMode != WorkflowMode.Run)
            {
                this.RemoveCanCloseViewProcess();
                // The delegates come from method groups on this instance. Delegate equality then
                // matches the ones added earlier, so Remove and -= detach them.
                this.RemoveAddCanCloseViewProcess();
            }
        }

        private void AddCanCloseViewProcess()
        {
            // Forward navigation goes through CanNavigateView. Back navigation and closing the app
            // call ClosingView directly.
            ApplicationService.Instance.CanNavigateFunctionList.Add(this.CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Add(this.ClosingView);
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(this.ClosingView);
        }

        private void RemoveCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Remove(this.CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Remove(this.ClosingView);
            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(this.ClosingView);
        }

        private void AddOnCloseViewProcess()
        {
            // Navigating away, going back and closing all end in OnCloseView, which removes every
            // hook so an inactive page no longer blocks navigation.
            ApplicationService.Instance.OnNavigateFunction += this.OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += this.OnCloseView;
            ApplicationService.Instance.OnCloseFunction += this.OnCloseView;
        }

        private void RemoveAddCanCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction -= this.OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= this.OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= this.OnCloseView;
        }

        private bool ClosingView()
        {
            if (this.WorkflowMode == WorkflowMode.Run)
            {
                return true;
            }

            bool result = true;

            // The user is asked only if the page is not being left through Next. The result is
            // true only when the button recorded by MessageDialogButtonSelected is the reused Yes
            // button at the time Show returns.
            if (!this.isNextButtonClicked)
            {
                this.ConfirmToUser();
                result = this.yesDialogButton.Equals(this.selectedButton);
            }

            // The flag is cleared after every check, so a later navigation is checked again.
            this.isNextButtonClicked = false;

            return result;
        }

        private bool CanNavigateView(Pages destination)
        {
            // The destination is ignored, so every forward navigation gets the same
            // unsaved-changes check.
            return this.ClosingView();
        }

        private void OnCloseView()
        {
            this.UnregisterUnsavedWorkflowCheck();
        }

        private void OnNavigateView(Pages nextPage)
        {
            this.OnCloseView();
        }

        private void ConfirmToUser()
        {
            ConfirmDialogErrorInfo errorInfo = this.errorMessageService.GetWorkflowConfirmDirlogErrorInfo(this.WorkflowMode, this.displayStringService);

            // The buttons are made on first use with the texts from that first call, and then
            // reused for later prompts.
            this.yesDialogButton = this.yesDialogButton ?? new MessageDialogButton { Title = errorInfo.YesButtonText };
            this.noDialogButton = this.noDialogButton ?? new MessageDialogButton { Title = errorInfo.NoButtonText };

            List<MessageDialogButton> buttons = new List<MessageDialogButton>
            {
                this.yesDialogButton,
                this.noDialogButton
            };

            this.messageDialogService.Show(this, MessageDialogType.Warning, errorInfo.Title, errorInfo.Message, buttons);
        }

        #endregion

        #region Create Workflow
        private Workflow CreateWorkflow()
        {
            // The scan job is built from the displayed setting converted back for this device and
            // uiScanCapability. The output job comes from settingContainer, so a non-null
            // container is needed here.
            SerializedJob scanSerializedJob = Mvx.Resolve<IScanDisplaySettingGenerateService>().GenerateBack(CurrentUIScanDisplaySetting).GetSerializedJob(deviceInfo, this.uiScanCapability);
            SerializedJob outputSerializedJob = settingContainer.GetSerializedJob();

            Workflow editWorkflow = NavigationDataStore.GetInstance().Workflow;

            // 新規の場合はワークフロー情報がない
            if (editWorkflow == null)
            {
                 return WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Lacal, scanSerializedJob, outputSerializedJob);
            }

            // 編集の場合
            string uuid = editWorkflow.HasUuid ? editWorkflow.Uuid : null;
            string createDate = editWorkflow.HasCreatedDate ? editWorkflow.CreatedDate : null;
            
            var workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Lacal, scanSerializedJob, outputSerializedJob,uuid, createDate);
            // A second pass copies the confirmation flag and the name of the stored workflow onto
            // the new one.
            workflow = WorkflowManager.CreatePartialWorkflow(workflow, editWorkflow.RequireConfirmation, editWorkflow.Description.Name);
            
            return workflow;
        }

        #endregion

        #region IScanDetailSettingDialogListener Members

        public void SettingFinished(IScanDetailSettingDialogService service, ScanParam newParam)
        {
            // The ScanParam is converted forward to a display setting. The rows are then rebuilt
            // so that the shown selections match the new setting.
            UIScanSetting uiScanSetting = new UIScanSetting(newParam);

            CurrentUIScanDisplaySetting = scanDisplaySettingGenerateService.Generate(uiScanSetting);
            UpdateSettingDisplayObjectCollection();

            service.Dismiss();
        }

        public void SettingCanceled(IScanDetailSettingDialogService service)
        {
            service.Dismiss();
        }

        private void UpdateSettingDisplayObjectCollection()
        {
            // A new manage service is built on every rebuild, so it always uses the current
            // uiScanDisplayCapability.
            var stringService = Mvx.Resolve<IDisplayIconService>();
            var settingManageService = new ScanSettingObjectManageService(this.uiScanDisplayCapability, this.displayNameService, stringService, this.localizeService);
            // Clearing and then adding fires CollectionChanged for each step, so Next is briefly
            // disabled while the collection is empty.
            SettingDisplayObjectCollection.Clear();

            var settingTypes = Mvx.Resolve<ISettingTypeFilteringService>().Filtering(this.uiScanDisplayCapability);

            foreach (var settingType in settingTypes)
            {
                IEnumerable<SettingParameterDisplayObject> parameterList = null;
                object selectedParameter = null;

                // Only these four setting types produce a row. Any other type returned by the
                // filter leaves parameterList null and is skipped.
                switch (settingType)
                {
                    case SettingType.ScanDocumentSize:
                        parameterList = settingManageService.GetScanDocumentSizeParameterDisplayObjectCollection();
                        selectedParameter = CurrentUIScanDisplaySetting.UIDocumentSize;
                        break;
                    case SettingType.ScanColorType:
                        parameterList = settingManageService.GetScanColorTypeParameterDisplayObjectCollection();
                        selectedParameter = CurrentUIScanDisplaySetting.ScanColorType;
                        break;
                    case SettingType.ScanDuplex:
                        parameterList = settingManageService.GetScanDuplexParameterDisplayObjectCollection();
                        selectedParameter = CurrentUIScanDisplaySetting.Duplex;
                        break;
                    case SettingType.ScanResolution:
                        parameterList = settingManageService.GetScanResolutionParameterDisplayObjectCollection();
                        selectedParameter = CurrentUIScanDisplaySetting.Resolution;
                        break;
                }

                if (parameterList != null)
                {
                    SettingDisplayObject settingDisplayObject = new SettingDisplayObject(this.displayNameService.Get(settingType), parameterList, selectedParameter, true, null);

                    SettingDisplayObjectCollection.Add(settingDisplayObject);
                }
            }
        }

        #endregion

        #region IMessageDialogListener Members

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The choice is only recorded here. ClosingView reads it after the confirmation dialog
            // returns.
            this.selectedButton = button;

            dialogService.Dismiss();
        }

        #endregion

        #region IWorkflowFileActionSettingDialogListener Members

        public void SettingFinished(IWorkflowFileActionSettingDialogService service, WorkflowActionSettingContainer settingContainer)
        {
            // The parameter shadows the field of the same name, so this.settingContainer is the
            // one being replaced. The scan rows are not rebuilt, because only the file settings
            // change.
            this.settingContainer = settingContainer;
            UpdateFileSaveSettingViewModelIfNeeded();
            service.Dismiss();
        }

        #endregion
    }
}
