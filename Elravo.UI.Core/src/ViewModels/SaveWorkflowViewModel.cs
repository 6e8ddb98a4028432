/*
 * Drives the final save step of creating or editing a scan workflow: it loads the workflow being
 * worked on from NavigationDataStore, lets the user set its name, one-touch and push options, and
 * builds a layered preview icon from those choices. Name edits are validated on every change, and
 * the result enables or disables saving. Saving folds the UI state into the workflow, persists it
 * through WorkflowManager and navigates to an entry page chosen from WorkflowMode and ExcuteOn.
 * While the page is open it registers navigation and close guards with ApplicationService that ask
 * the user to confirm leaving an unsaved workflow, and unregisters them when the view is left.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Linq.Expressions;
using Workflow = Elravo.Common.Descriptor.Workflow.Workflow;

namespace Elravo.UI.Core.ViewModels
{
    public class SaveWorkflowViewModel : MvxViewModel, IMessageDialogListener
    {
        private INavigationService navigationService;
        private IDisplayStringService displayStringService;
        private INameValidationService nameValidationService;
        private IErrorMessageService errorMessageService;
        private IMessageDialogService messageDialogService;
        private IDisplayNameService displayNameService;
        private WorkflowUIInfo workflowInfo;
        private DeviceInfoCapability deviceInfo;
        private bool isSaved;
        /// <summary>
        /// Maps the file-name validation result to the error key used for the message; any
        /// FileNameError other than these three keys would make the lookup in the WorkflowName
        /// setter throw KeyNotFoundException.
        /// </summary>
        private Dictionary<FileNameError, WorkflowNameError> fileNameErrorToWorkflowNameErrorDic=
            new Dictionary<FileNameError, WorkflowNameError>()
            {
                { FileNameError.None, WorkflowNameError.None},
                { FileNameError.EmptyFileName, WorkflowNameError.EmptyWorkflowName },
                { FileNameError.InvalidFileName,WorkflowNameError.InvalidWorkflowName }
            };
        /// <summary>
        /// Created lazily by ConfirmToUser and compared with selectedButton by ClosingView to
        /// decide whether leaving was confirmed.
        /// </summary>
        private MessageDialogButton yesDialogButton;
        private MessageDialogButton noDialogButton;
        /// <summary>
        /// Set by MessageDialogButtonSelected when the user picks a dialog button.
        /// </summary>
        private MessageDialogButton selectedButton;
        private LayeredIconDisplayObject workflowIcon;
        private LayeredIconDisplayObject workflowIconLowModel;
        private bool isOnetouchWorkflowSetting;
        private bool shouldShowPushWorkflowSetting;
        private string workflowName;
        private string fileNameErrorMessage;
        private ElravoMvxCommand cancelCommand;
        private ElravoMvxCommand saveCommand;
        private bool canSaveCommand;
        /// <summary>
        /// Takes the first output action type at construction, so NavigationDataStore must hold at
        /// least one output action type, or ToList()[0] throws ArgumentOutOfRangeException.
        /// </summary>
        private WorkflowActionType workflowActionType=
            NavigationDataStore.GetInstance().WorkflowOutputActionTypes.ToList()[0];

        public NavigationStackViewModel NavigationStackViewModel { get; private set; }
        public DeviceInfoDisplayObject DeviceInfoObject { get; private set; }

        public LayeredIconDisplayObject WorkflowIcon
        {
            get { return workflowIcon; }
            set
            {
                if (workflowIcon != value)
                {
                    workflowIcon = value;
                    RaisePropertyChanged(() => WorkflowIcon);
                }
            }
        }

        public LayeredIconDisplayObject WorkflowIconLowModel
        {
            get { return workflowIconLowModel; }
            set
            {
                if (workflowIconLowModel != value)
                {
                    workflowIconLowModel = value;
                    RaisePropertyChanged(() => WorkflowIconLowModel);
                }
            }
        }

        public bool IsOnetouchWorkflowSetting
        {
            get { return isOnetouchWorkflowSetting; }
            // Sets and notifies without an equality check, so each assignment rebuilds the preview
            // icon.
            set
            {
                isOnetouchWorkflowSetting = value;
                RaisePropertyChanged(() => IsOnetouchWorkflowSetting);
                UpdateWorkflowIcon();
            }
        }

        /// <summary>
        /// Backed by workflowInfo rather than a field, so workflowInfo must be loaded before this
        /// property is read or set.
        /// </summary>
        public bool IsPushWorkflowSetting
        {
            get { return workflowInfo.IsPushWorkflow; }
            set
            {
                workflowInfo.IsPushWorkflow = value;
                RaisePropertyChanged(() => IsPushWorkflowSetting);
                UpdateWorkflowIcon();
            }
        }

        public bool ShouldShowPushWorkflowSetting
        {
            get { return shouldShowPushWorkflowSetting; }
            set
            {
                shouldShowPushWorkflowSetting = value;
                RaisePropertyChanged(() => ShouldShowPushWorkflowSetting);
            }
        }

        public string WorkflowName
        {
            get { return workflowName; }
            // Values longer than 100 characters are cut to their first 100, e.g. a 150-character
            // name keeps characters 0 to 99.
            set
            {
                if (workflowName !=value)
                {
                    var newWorkflowName = value;
                    if (value.Length > 100)
                    {
                        newWorkflowName = value.Substring(0, 100);
                    }
                    workflowName = newWorkflowName;
                    RaisePropertyChanged(() => WorkflowName);
                    // Validation runs on every accepted change, and the message is fetched for
                    // None too, so a valid name replaces the previous error message.
                    var validFileNameResult = nameValidationService.ValidateFileName(workflowName, null);
                    FileNameErrorMessage = errorMessageService.GetErrorInfo(
                            fileNameErrorToWorkflowNameErrorDic[validFileNameResult]).Message;
                    // Saving is enabled exactly when validation returns FileNameError.None.
                    if(validFileNameResult!= FileNameError.None)
                    {
                        CanSaveCommand = false;
                    }
                    else
                    {
                        CanSaveCommand = true;
                    }
                }
            }
        }

        public string FileNameErrorMessage
        {
            get { return fileNameErrorMessage; }
            set
            {
                if (fileNameErrorMessage != value)
                {
                    fileNameErrorMessage = value;
                    RaisePropertyChanged(() => FileNameErrorMessage);
                }
            }
        }

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // The command is created once on first access and reused; cancelling saves nothing
                // and leaves through MoveToEntryPage without a navigation parameter.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                    MoveToEntryPage();
                }));
            }
        }

        public ElravoMvxCommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                    // isSaved is set before navigating so that CanNavigateView lets the move to
                    // the entry page through without asking for confirmation.
                    isSaved = SaveWorkflow();
                    if (isSaved)
                    {
                        MoveToEntryPage(CreateNavigationParam());
                        return;
                    }
                    // On failure the page stays open and shows the SaveWorkflowSetting error, so
                    // the user can retry.
                    var errorInfo = errorMessageService.GetErrorInfo(WorkflowError.SaveWorkflowSetting);
                    ShowError(errorInfo);
                    return;
                }));
            }
        }

        public bool CanSaveCommand
        {
            get { return canSaveCommand; }
            set
            {
                if (canSaveCommand != value)
                {
                    canSaveCommand = value;
                    RaisePropertyChanged(() => CanSaveCommand);
                }
            }
        }

        public WorkflowMode WorkflowMode { get; private set; }
        public ExcuteOn ExcuteOn { get; private set; }

        /// <summary>
        /// The settingStoreService and functionDisplayService parameters are not stored;
        /// SaveWorkflow resolves the services it needs from Mvx instead.
        /// </summary>
        public SaveWorkflowViewModel(INavigationService navigationService,
                                            IDisplayStringService displayStringService,
                                            IDisplayNameService displayNameService,
                                            ISettingStoreService settingStoreService,
                                            IFunctionDisplayService functionDisplayService,
                                            INameValidationService nameValidationService,
                                            IErrorMessageService errorMessageService,
                                            IMessageDialogService messageDialogService)
        {
            // Services are assigned first because LoadWorkflowSetting sets WorkflowName, whose
            // setter calls nameValidationService and errorMessageService.
            this.navigationService = navigationService;
            this.displayStringService = displayStringService;
            this.nameValidationService = nameValidationService;
            this.errorMessageService = errorMessageService;
            this.messageDialogService = messageDialogService;
            this.displayNameService = displayNameService;

            this.navigationService.CurrentPage = Pages.SaveWorkflow;

            WorkflowMode = NavigationDataStore.GetInstance().WorkflowMode;
            ExcuteOn = NavigationDataStore.GetInstance().ExcuteOn;
            // Runs before the mode switch because the Edit title reads workflowInfo, and its
            // property setters call UpdateWorkflowIcon, which needs workflowActionType from the
            // field initializer.
            LoadWorkflowSetting();

            var workflowName = string.Empty;
            var navigationInfos = new List<NavigationInfo>();
            // Each mode builds the breadcrumb pages for NavigationStackViewModel and picks the
            // device the workflow belongs to; Run and ButtonRegistration add no pages and set no
            // device.
            switch (WorkflowMode)
            {
                case WorkflowMode.Create:
                    workflowName = string.Empty;
                    var displayText = workflowName;
                    // The title is only specialised when input action types exist; otherwise, or
                    // for an output type not listed below, the Create page name stays empty.
                    if (NavigationDataStore.GetInstance().WorkflowInputActionTypes.Count() > 0)
                    {
                        // The title names the first output action type, the same one that drives
                        // the preview icon.
                        switch (NavigationDataStore.GetInstance().WorkflowOutputActionTypes.ToList()[0])
                        {
                            case WorkflowActionType.SaveLocal:
                                displayText = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC"));
                                break;
                            case WorkflowActionType.OpenApplication:
                                displayText = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_OPEN_APPLICATION"));
                                break;
                            case WorkflowActionType.SendEmail:
                                displayText = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_SEND_EMAIL"));
                                break;
                            case WorkflowActionType.SaveCloud:
                                displayText = string.Format(this.displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), this.displayStringService.GetString("WFL_TEMPLATE_SCAN_TO_CLOUD"));
                                break;
                            case WorkflowActionType.SaveToSharePoint:
                                displayText = string.Format(this.displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), this.displayStringService.GetString("SCN_SAVE_TO_SHAREPOINT_FUNCTION"));
                                break;
                            case WorkflowActionType.SendToEmail:
                                displayText = string.Format(this.displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), this.displayStringService.GetString("SCN_SEND_TO_EMAIL_FUNCTION"));
                                break;
                            case WorkflowActionType.SaveToFTP:
                                displayText = string.Format(this.displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), this.displayStringService.GetString("SCN_SCAN_TO_FTP_FUNCTION"));
                                break;
                            case WorkflowActionType.SaveToSharePointOnline:
                                displayText = string.Format(this.displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), this.displayStringService.GetString("SCN_SAVE_TO_SHAREPOINTONLINE_FUNCTION"));
                                break;
                            default:
                                break;
                        }
                    }
                    navigationInfos.Add(new NavigationInfo() { Page = Pages.CreateWorkflow, PageName = displayText});
                    navigationInfos.Add(new NavigationInfo() { Page = Pages.SaveWorkflow, PageName = displayStringService.GetString("WFL_SAVE_WORKFLOW_WINDOWTITLE") });
                    // A new workflow targets the application's current device.
                    deviceInfo = ApplicationService.Instance.CurrentDevice;
                    break;
                case WorkflowMode.Edit:
                    // The title uses the stored workflow name, falling back to empty when the
                    // workflow or its name is null.
                    workflowName = string.Format(displayStringService.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE"), workflowInfo?.Workflow?.Description.Name?? string.Empty);
                    navigationInfos.Add(new NavigationInfo() { Page = Pages.Information, PageName = this.displayNameService.Get(Pages.Information) });
                    navigationInfos.Add(new NavigationInfo() { Page = Pages.EditWorkflow2, PageName = workflowName });
                    navigationInfos.Add(new NavigationInfo() { Page = Pages.SaveWorkflow, PageName = displayStringService.GetString("WFL_SAVE_WORKFLOW_WINDOWTITLE") });
                    // An edited workflow keeps the device it was edited for, taken from
                    // NavigationDataStore.
                    deviceInfo = NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability;
                    break;
                case WorkflowMode.Run:
                    break;
                case WorkflowMode.ButtonRegistration:
                    break;
                default:
                    break;
            }
            DeviceInfoObject = new DeviceInfoDisplayObject(this.displayNameService) { DeviceInfo = deviceInfo };
            // The push option is offered only when the device lists SendToEmail among its
            // supported functions.
            ShouldShowPushWorkflowSetting = deviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.SendToEmail);
            NavigationStackViewModel = new NavigationStackViewModel(navigationInfos, this.navigationService);
        }

        /// <summary>
        /// Returns true only when both the creation and the persisting steps succeed.
        /// </summary>
        private bool SaveWorkflow()
        {
            // Folds the current name, one-touch and push choices into the workflow before it is
            // created.
            UpdateWorkflow();
            var saveWorkflowResult = WorkflowManager.CreateWorkflow(this.workflowInfo.Workflow);
            // A null result from CreateWorkflow means creation failed, and nothing is persisted.
            if (saveWorkflowResult == null)
            {
                return false;
            }
            // The created workflow replaces the working copy, so persisting and later navigation
            // use it.
            this.workflowInfo.Workflow = saveWorkflowResult;
            var settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
            var dataStoreService = Mvx.Resolve<IDataStoreService>();
            var settingStoreService = Mvx.Resolve<ISettingStoreService>();
            var fileService = Mvx.Resolve<IFileService>();
            return WorkflowManager.SaveWorkflow(deviceInfo, 
                                                 workflowInfo.Workflow, 
                                                 settingStoreService, 
                                                 settingStoreToXMLService, 
                                                 fileService,
                                                 IsPushWorkflowSetting);
        }

        /// <summary>
        /// Copies the stored workflow into the UI properties through their setters, so change
        /// notifications fire and the preview icon is rebuilt.
        /// </summary>
        private void LoadWorkflowSetting()
        {
            this.workflowInfo = NavigationDataStore.GetInstance().WorkflowInfo;
            WorkflowName = this.workflowInfo.Workflow.Description.HasName ?  this.workflowInfo.Workflow.Description.Name : string.Empty;
            // One-touch is the inverse of RequireConfirmation; when the workflow has no
            // RequireConfirmation value the option starts off.
            IsOnetouchWorkflowSetting = this.workflowInfo.Workflow.HasRequireConfirmation ? !this.workflowInfo.Workflow.RequireConfirmation : false;
            // Assigns the property its own backing value, which raises the change notification and
            // refreshes the icon.
            IsPushWorkflowSetting = this.workflowInfo.IsPushWorkflow;
        }

        /// <summary>
        /// The parameter is not used; this only registers the navigation guards and close handlers
        /// for as long as the page is open.
        /// </summary>
        public void Init(object parameter)
        {
            AddCanCloseViewProcess();
            AddOnCloseViewProcess();
        }

        /// <summary>
        /// Write-only; it rebuilds the icon and raises both icon notifications, even when the icon
        /// setters found nothing changed and raised none.
        /// </summary>
        public WorkflowActionType WorkflowActionType
        {
            set
            {
                workflowActionType = value;
                UpdateWorkflowIcon();
                RaisePropertyChanged(() => WorkflowIcon);
                RaisePropertyChanged(() => WorkflowIconLowModel);
            }
        }

        /// <summary>
        /// With the default argument the low-model icon becomes the same object as WorkflowIcon;
        /// passing false rebuilds only the main icon.
        /// </summary>
        internal void UpdateWorkflowIcon(bool shouldUpdateLowModelIcon = true)
        {
            this.WorkflowIcon = CreateWorkflowIcon(workflowActionType, this.IsOnetouchWorkflowSetting, this.IsPushWorkflowSetting);
            if (shouldUpdateLowModelIcon)
            {
                this.WorkflowIconLowModel = this.WorkflowIcon;
            }
        }

        /// <summary>
        /// Builds a four-layer icon: the workflow background, a main icon for the output action, a
        /// frame for one-touch or selectable, and a push mark or none. For example, SendEmail with
        /// one-touch on and push off gives the SendEmail job icon with the OneTouch frame and the
        /// None mark.
        /// </summary>
        internal static LayeredIconDisplayObject CreateWorkflowIcon(WorkflowActionType workflowActionType, bool isOneTouchWorkflowSetting, bool isPushWorkflowSetting)
        {
            var displayIconService = Mvx.Resolve<IDisplayIconService>();
            var background = displayIconService.GetWorkflowBackground();
            var mainIcon = string.Empty;
            switch (workflowActionType)
            {
                case WorkflowActionType.SaveLocal:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal));
                    break;
                case WorkflowActionType.OpenApplication:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.OpenInApp));
                    break;
                case WorkflowActionType.SendEmail:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SendEmail));
                    break;
                case WorkflowActionType.SaveCloud:
                    // For cloud saving the icon of the selected cloud service is used when an
                    // action setting container exists, otherwise the generic save-to-cloud job
                    // icon.
                    var actionSetting = NavigationDataStore.GetInstance().WorkflowActionSettingContainer;
                    mainIcon = actionSetting != null ? displayIconService.GetCloudLargeIcon(actionSetting.SelectedCloudServiceType) :
                                                        displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud));
                    break;
                case WorkflowActionType.SaveToSharePoint:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePoint));
                    break;
                case WorkflowActionType.SendToEmail:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SendToEmail));
                    break;
                case WorkflowActionType.SaveToFTP:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SaveToFTP));
                    break;
                case WorkflowActionType.SaveToSharePointOnline:
                    mainIcon = displayIconService.GetWorkflowOutputJobIcon(WorkflowJobHelper.GetJobId(ScanAction.SaveToSharePointOnline));
                    break;
                // An action type not listed here gets an empty main icon, leaving the other three
                // layers.
                default:
                    mainIcon = string.Empty;
                    break;
            }
            var workflowIconFrameType = isOneTouchWorkflowSetting ? WorkflowIconFrameType.OneTouch : WorkflowIconFrameType.Selectable;
            var workflowIconMarkType = isPushWorkflowSetting ? WorkflowIconMarkType.Push : WorkflowIconMarkType.None;
            return new LayeredIconDisplayObject(background, mainIcon, displayIconService.GetWorkflowFrame(workflowIconFrameType), displayIconService.GetWorkflowMark(workflowIconMarkType));
        }

        /// <summary>
        /// CanNavigateView guards forward navigation, while ClosingView guards both going back and
        /// closing; RemoveCanCloseViewProcess must remove the same three entries.
        /// </summary>
        private void AddCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Add(CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Add(ClosingView);
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(ClosingView);
        }

        /// <summary>
        /// The method-group delegates compare equal to the ones added, so Remove finds the
        /// registered entries.
        /// </summary>
        private void RemoveCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Remove(CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Remove(ClosingView);
            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(ClosingView);
        }

        /// <summary>
        /// These handlers run once the navigation or close actually happens; they are undone by
        /// RemoveAddCanCloseViewProcess.
        /// </summary>
        private void AddOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
            ApplicationService.Instance.OnCloseFunction += OnCloseView;
        }

        private void RemoveAddCanCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= OnCloseView;
        }

        /// <summary>
        /// Shows the confirmation dialog and allows leaving only if selectedButton, recorded by
        /// MessageDialogButtonSelected, equals the yes button.
        /// </summary>
        private bool ClosingView()
        {
            ConfirmToUser();
            if (yesDialogButton.Equals(selectedButton))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Going back to CreateWorkflow or EditWorkflow2 never asks, nor does any move after a
        /// successful save; for example moving to Top while isSaved is false asks for confirmation.
        /// </summary>
        private bool CanNavigateView(Pages destination)
        {
            if (destination != Pages.CreateWorkflow && destination != Pages.EditWorkflow2 && !isSaved)
            {
                return ClosingView();
            }
            return true;
        }

        /// <summary>
        /// Unregisters both guards and handlers, so this view model stops taking part in navigation
        /// once its page is left.
        /// </summary>
        private void OnCloseView()
        {
            RemoveCanCloseViewProcess();
            RemoveAddCanCloseViewProcess();
        }

        private void OnNavigateView(Pages nextPage)
        {
            // Returning to the create or edit page carries the current name and options back
            // through NavigationDataStore so that page shows them.
            if (nextPage == Pages.CreateWorkflow ||
                nextPage == Pages.EditWorkflow2)
            {
                UpdateWorkflow();
                SaveDataToNavigationDataStore();
            }
            // Any navigation away, to the create or edit page or elsewhere, removes the guards.
            OnCloseView();
        }

        private void ConfirmToUser()
        {
            // The dialog text depends on WorkflowMode.
            var workflowConfirmDialogErrorInfo = this.errorMessageService.GetWorkflowConfirmDialogErrorInfo(WorkflowMode, displayStringService);
            // Buttons are created once and reused, so ClosingView compares selectedButton against
            // the same instance the dialog offered; their titles keep the text from the first
            // call.
            yesDialogButton = yesDialogButton ?? new MessageDialogButton() { Title = workflowConfirmDialogErrorInfo.YesButtonText };
            noDialogButton = noDialogButton ?? new MessageDialogButton() { Title = workflowConfirmDialogErrorInfo.NoButtonText };
            var options = new List<MessageDialogButton>();
            options.Add(yesDialogButton);
            options.Add(noDialogButton);
            messageDialogService.Show(this, MessageDialogType.Warning, workflowConfirmDialogErrorInfo.Title, workflowConfirmDialogErrorInfo.Message,options);
        }

        /// <summary>
        /// RequireConfirmation is written as the inverse of the one-touch option, and the
        /// workflow's IsExportWorkflow flag is passed through unchanged.
        /// </summary>
        private void UpdateWorkflow()
        {
            workflowInfo.Workflow = WorkflowManager.CreatePartialWorkflow(workflowInfo.Workflow, !isOnetouchWorkflowSetting, workflowName, IsPushWorkflowSetting, workflowInfo.Workflow.IsExportWorkflow);
            // Keeps the wrapper's push flag in line with the value written into the workflow.
            workflowInfo.IsPushWorkflow = IsPushWorkflowSetting;
        }

        private void SaveDataToNavigationDataStore()
        {
            NavigationDataStore.GetInstance().WorkflowInfo = workflowInfo;
        }

        private void ShowError(ErrorInfo errorInfo)
        {
            var errorDialogManager = new ErrorDialogManager();
            errorDialogManager.ShowError(errorInfo, null);
        }

        /// <summary>
        /// Picks where to go after saving or cancelling: Create and Run go to Top; Edit goes to
        /// Top, RunWorkflow or Information depending on where editing started; ButtonRegistration
        /// and unknown values do not navigate.
        /// </summary>
        private void MoveToEntryPage(NavigatedParam param = null)
        {
            switch (WorkflowMode)
            {
                case WorkflowMode.Create:
                case WorkflowMode.Run:
                    navigationService.MoveTo(Pages.Top, param);
                    break;
                case WorkflowMode.Edit:
                    switch (ExcuteOn)
                    {
                        case ExcuteOn.TopView:
                            navigationService.MoveTo(Pages.Top, param);
                            break;
                        case ExcuteOn.RunWorkflow:
                            navigationService.MoveTo(Pages.RunWorkflow, param);
                            break;
                        case ExcuteOn.Defalut:
                        case ExcuteOn.WorkFlowManagementView:
                            navigationService.MoveTo(Pages.Information, param);
                            break;
                        default:
                            break;
                    }
                    break;
                case WorkflowMode.ButtonRegistration:
                default:
                    break;
            }
        }

        /// <summary>
        /// Tells the destination page whether push was turned on and which device the workflow
        /// belongs to.
        /// </summary>
        private NavigatedParam CreateNavigationParam()
        {
            return new NavigatedParam()
            {
                PushFucntionSetting = this.IsPushWorkflowSetting ? NavigatedParam.PushFunctionSetting.On : NavigatedParam.PushFunctionSetting.Off,
                DeviceUniqueId = this.deviceInfo.UniqueId
            };
        }

        #region IMessageDialogListenner interface
        /// <summary>
        /// Records the choice for ClosingView and closes the dialog.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            selectedButton = button;
            dialogService.Dismiss();
        }

        /// <summary>
        /// The default name is "Workflow" followed by the current local time in yyyy-MM-dd_HHmmss
        /// form; it goes through the WorkflowName setter, so it is validated and cut to 100
        /// characters like typed input.
        /// </summary>
        public void ResetToDefault()
        {
            this.WorkflowName = "Workflow" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss"); // default workflow name
            this.IsOnetouchWorkflowSetting = false;
            // The push flag is written through to workflowInfo and the icon is rebuilt.
            this.IsPushWorkflowSetting = false;
        }
        #endregion
    }
}
