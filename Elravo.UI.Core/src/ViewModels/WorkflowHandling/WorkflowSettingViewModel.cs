/*
 * Drives the dialog that creates or edits a workflow for the device held in the
 * NavigationDataStore singleton. The constructor builds the save/share and scan-detail child view
 * models, loads the scan input action synchronously, stores navigation data and remembers the
 * workflow's uuid. CreateCommand, also exposed as SaveCommand, settles the scan settings and
 * pushes the file action settings into the navigation store. It then rebuilds the workflow with
 * the remembered uuid and saves it through a new SaveWorkflowViewModel before closing and
 * reporting success. Child view models call back through the listener methods near the end to
 * re-evaluate the command or swap the output action.
 */
using System;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class WorkflowSettingViewModel : WorkflowOperationViewModelBase,IScanDetailSettingDialogService, IScanDetailSettingDialogListener, ISaveShareSettingViewModelListener
    {
        /// <summary>
        /// Notified every time CreateCommand's CanExecute is evaluated, not only when the result
        /// changes.
        /// </summary>
        public interface IWorkflowSettingViewModelListener
        {
            void OnCommandCanExecuteChanged();
        }
        private readonly IMessageDialogService _messageDialogService = Mvx.Resolve<IMessageDialogService>();
        private readonly IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();
        private WorkflowSettingViewModel.IWorkflowSettingViewModelListener _listener;
        private string uuid;
        /// <summary>
        /// 232 is the height used when the push-workflow setting is shown; the constructor switches
        /// to 186 otherwise.
        /// </summary>
        private int titleAreaHeight = 232;
        private ElravoMvxCommand allScanSettingsCommand;
        private ElravoMvxCommand allSaveShareSettingsCommand;
        private WorkflowMode mode;
        private ElravoMvxCommand createCommand;
        /// <summary>
        /// Supplied by the creator; invoked after a successful save, before the success dialog
        /// appears.
        /// </summary>
        private readonly Action actionToClose;
        /// <summary>
        /// Becomes true only after a save finishes and is never cleared, so from then on OnClosing
        /// lets the dialog close without asking.
        /// </summary>
        private bool canClose = false;

        public int TitleAreaHeight
        {
            get { return this.titleAreaHeight; }
            set
            {
                this.titleAreaHeight = value;
                RaisePropertyChanged(() => TitleAreaHeight);
            }
        }
        public override string WorkflowGuidanceMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public string Uuid
        {
            get { return this.uuid; }
        }
        /// <summary>
        /// Read from the singleton on every access rather than cached, so each use sees whichever
        /// device context the store holds at that moment.
        /// </summary>
        private DeviceContext device
        {
            get
            {
                return NavigationDataStore.GetInstance().WorkflowTargetDeviceContext;
            }
        }

        public string ModelName
        {
            get
            {
                return this.device.DeviceInfoCapability.ModelName;
            }
        }

        public SaveWorkflowViewModel SaveWorkflowViewModel { get; }

        public ScanDetailSettingDialogViewModel ScanDetailSettingDialogViewModel { get; private set; }
        public SaveShareSettingViewModel SaveShareSettingViewModel { get; private set; }

        /// <summary>
        /// Order matters here. SaveWorkflowViewModel must exist before WorkflowName is set, because
        /// that property delegates to it, and navigation data must be stored before the uuid is
        /// read back. scanMode defaults to Workflow, and listener may be null.
        /// </summary>
        public WorkflowSettingViewModel(Action actionToClose, bool isHighEndModel, ScanMode scanMode = ScanMode.Workflow, IWorkflowSettingViewModelListener listener = null)
        {
            // Cached once: Mode, WorkflowMode, Title and the success dialog all use this value
            // even if the store's mode changes later.
            this.mode = NavigationDataStore.GetInstance().WorkflowMode;
            this.actionToClose = actionToClose;
            this._listener = listener;

            this.SaveShareSettingViewModel = new SaveShareSettingViewModel(this, isHighEndModel, scanMode);
            this.ScanDetailSettingDialogViewModel = new ScanDetailSettingDialogViewModel(this, this.device.DeviceInfoCapability, this.device.ScanCapability, this.mode, scanMode);
            this.RaisePropertyChanged(() => this.ScanDetailSettingDialogViewModel);
            // Seeds the save/share view model with the scan display setting of this first
            // scan-detail instance.
            this.SaveShareSettingViewModel.SetCurrentUIScanSetting(this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel.CurrentUIScanDisplaySetting, true);

            // Fills the input action collection. The next line requires its first entry to be a
            // ScanActionPartsViewModel, always loads it in Create mode, and blocks on the task
            // with Wait.
            this.UpdateInputActionPartsViewModels();

            (this.InputActionViewModelCollection[0] as ScanActionPartsViewModel).OnViewLoaded(WorkflowMode.Create, false).Wait();
            // This is also waited on synchronously, so the navigation data stored next reflects
            // the loaded views.
            this.ViewLoadedCommandExecute().Wait();

            this.StoreNavigationData();
            // The uuid is kept so CreateCommand can stamp it back onto the rebuilt workflow before
            // saving.
            var wf = this.navigationDataStore.WorkflowInfo.Workflow;
            this.uuid = wf.Uuid;
            this.SaveWorkflowViewModel = Mvx.IocConstruct(typeof(SaveWorkflowViewModel)) as SaveWorkflowViewModel;
            if (this.mode == WorkflowMode.Create)
            {
                // The default name is "Workflow" followed by the local time: four-digit year,
                // month and day joined by hyphens, an underscore, then 24-hour hours, minutes and
                // seconds. Assigning through the property also creates CreateCommand and refreshes
                // its enabled state.
                WorkflowName = "Workflow" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss");
            }

            // Replaces the scan-detail instance made at the start of the constructor with a fresh
            // one built after loading, and tells property listeners of the swap.
            this.ScanDetailSettingDialogViewModel = new ScanDetailSettingDialogViewModel(this, device.DeviceInfoCapability, device.ScanCapability, mode, scanMode);
            this.RaisePropertyChanged(() => ScanDetailSettingDialogViewModel);
            this.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.LoadActionSettingContent();
            // 232 when the push-workflow setting is visible, 186 otherwise.
            this.TitleAreaHeight = this.SaveWorkflowViewModel.ShouldShowPushWorkflowSetting ? 232 : 186;
        }

        /// <summary>
        /// Narrows the output action types to the single chosen type, then rebuilds the output
        /// parts view models from an empty collection so none of the old type remains.
        /// </summary>
        public void OnChangedSelectedWorkflowActionTemplate(WorkflowActionType actionType)
        {
            this.navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { actionType };
            this.OutputActionViewModelCollection.Clear();
            this.UpdateOutputActionPartsViewModels();

            // Skipped while SaveWorkflowViewModel is unassigned; it is only set partway through
            // the constructor.
            if (this.SaveWorkflowViewModel != null)
            {
                this.SaveWorkflowViewModel.WorkflowActionType = actionType;
            }
        }

        public ElravoMvxCommand AllScanSettingsCommand
        {
            get
            {
                return this.allScanSettingsCommand = this.allScanSettingsCommand ?? new ElravoMvxCommand(() =>
                {
                    // Applies pending file action edits on the view model held by the dialog
                    // service before the advanced dialog opens.
                    Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();
                    var vm = this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel;
                    // The open command receives this view model as its parameter.
                    vm.OpenAdvancedSettingCommand.Execute(this);
                }
                );
            }
        }

        public ElravoMvxCommand AllSaveShareSettingsCommand
        {
            get
            {
                return this.allSaveShareSettingsCommand = allSaveShareSettingsCommand ?? new ElravoMvxCommand(() =>
                {
                    Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();
                    var vm = this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel;
                    // Makes the advanced dialog open on the save/share category.
                    vm.InitCategory = AdvancedScanSettingCategory.SaveShare;
                    vm.OpenAdvancedSettingCommand.Execute(this);
                    // Runs after the open command returns and copies the current workflow icon
                    // into the low-model icon.
                    this.SaveWorkflowViewModel.WorkflowIconLowModel = this.SaveWorkflowViewModel.WorkflowIcon;
                }
                );
            }
        }

        public string Title
        {
            get
            {
                switch (this.mode)
                {
                    case WorkflowMode.Create:
                        return this._displayStringService.GetString("WFL_CREATE_WORKFLOW_FUNCTION");
                    case WorkflowMode.Edit:
                        return this._displayStringService.GetString("WFL_EDIT_WORKFLOW_WINDOWTITLE");
                    default:
                        // Any mode other than Create or Edit gets an empty title.
                        return string.Empty;
                }
            }
        }

        public override WorkflowMode Mode => this.mode;

        public WorkflowMode WorkflowMode
        {
            get { return this.mode; }
        }

        public string WorkflowName
        {
            get { return this.SaveWorkflowViewModel.WorkflowName; }
            set
            {
                this.SaveWorkflowViewModel.WorkflowName = value;
                // Name edits affect whether saving is allowed, so the create command is
                // re-evaluated before the property change is raised.
                this.CreateCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged("WorkflowName");
            }
        }

        public string FileNameErrorMessage => this.SaveWorkflowViewModel.FileNameErrorMessage;

        public ElravoMvxCommand CreateCommand
        {
            get
            {
                // Saves in a fixed order: settle the scan settings, apply and store the file
                // action settings, load the output action view model, attach the settings to it,
                // rebuild the workflow, save, then close and report.
                return this.createCommand = this.createCommand ?? new ElravoMvxCommand(async () =>
                {
                    // When the validity check demands an update, the user must agree before
                    // anything is saved; otherwise the scan settings are simply finished.
                    if (this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel.Validity.ShouldForceUpdate)
                    {
                        // isCanceled is read right after Show returns, so saving continues only if
                        // the Yes action has run by then. No leaves it true and ends the command
                        // with nothing saved.
                        bool isCanceled = true;
                        var okAction = new Action(() =>
                        {
                            // Refreshes the current display setting before finishing; the other
                            // branch finishes without this refresh.
                            this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel.UpdateCurrentUIScanDisplaySetting();
                            this.ScanDetailSettingDialogViewModel.FinishSetting();
                        });
                        var buttons = new System.Collections.Generic.List<MessageDialogButton>
                        {
                            new MessageDialogButton { Title = this.displayStringService.GetString("APP_YES_FUNCTION"), PressedAction=()=>{isCanceled = false; okAction();} },
                            new MessageDialogButton { Title = this.displayStringService.GetString("APP_NO_FUNCTION"), PressedAction=()=> { } },
                        };
                        this.messageDialogService.Show(this, MessageDialogType.Question, this.displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE"), this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel.Validity.TotalMessage, buttons);
                        if (isCanceled)
                        {
                            return;
                        }
                    }
                    else
                    {
                        this.ScanDetailSettingDialogViewModel.FinishSetting();
                    }

                    this.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();
                    var c = this.SaveShareSettingViewModel.workflowActionSettingContainer;
                    // The same container object is stored here and later handed to the output
                    // action's file save settings.
                    this.navigationDataStore.WorkflowActionSettingContainer = c;

                    // Output Actionのsave
                    var partsViewModel = this.OutputActionViewModelCollection[0];
                    // Only the first output entry is used, so index 0 must hold the parts view
                    // model for the selected action type.
                    await partsViewModel.OnViewLoaded(this.mode, false);
                    var actionType = this.SaveShareSettingViewModel.SelectedWorkflowActionTemplate.ActionType;
                    FileSaveSettingViewModel fileSaveSettingViewModel;
                    // Maps the selected action type to the concrete parts view model that owns the
                    // file save settings. Each case casts with as, so the entry at index 0 must be
                    // of the matching type.
                    switch (actionType)
                    {
                        case WorkflowActionType.SaveToSharePointOnline:
                            fileSaveSettingViewModel = (partsViewModel as SaveSharePointOnlineActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SaveToFTP:
                            fileSaveSettingViewModel = (partsViewModel as SaveFTPActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SendToEmail:
                            fileSaveSettingViewModel = (partsViewModel as SendToEmailActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SaveToSharePoint:
                            fileSaveSettingViewModel = (partsViewModel as SaveSharePointActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SaveCloud:
                            fileSaveSettingViewModel = (partsViewModel as SaveCloudActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SendEmail:
                            fileSaveSettingViewModel = (partsViewModel as SendEmailActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.OpenApplication:
                            fileSaveSettingViewModel = (partsViewModel as OpenApplicationActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        case WorkflowActionType.SaveLocal:
                            fileSaveSettingViewModel = (partsViewModel as SaveLocalActionPartsViewModel).FileSaveSettingViewModel;
                            break;
                        default:
                            // Only the eight listed action types yield a file save view model.
                            fileSaveSettingViewModel = null;
                            break;
                    }
                    fileSaveSettingViewModel.FileActionSettingContainer = c;

                    this.navigationDataStore.WorkflowInfo =
                        this.UpdateWorkflowUIInfo(this.navigationDataStore.WorkflowInfo);
                    // Rebuilds the workflow from the current one with the uuid captured in the
                    // constructor, so the saved workflow carries that uuid.
                    this
                        .navigationDataStore.WorkflowInfo.Workflow = Elravo.Common.Descriptor.Workflow.Workflow.CreateBuilder(this.navigationDataStore.WorkflowInfo.Workflow).SetUuid(this.uuid).BuildPartial();
                    // A fresh SaveWorkflowViewModel performs the save; only the name and the
                    // one-touch and push flags are copied from the dialog's instance.
                    var svm = Mvx.IocConstruct(typeof(SaveWorkflowViewModel)) as SaveWorkflowViewModel;
                    svm.WorkflowName = this.WorkflowName;
                    svm.IsOnetouchWorkflowSetting = this.SaveWorkflowViewModel.IsOnetouchWorkflowSetting;
                    svm.IsPushWorkflowSetting = this.SaveWorkflowViewModel.IsPushWorkflowSetting;
                    svm.SaveCommand.Execute();

                    // 完了ポップアップ表示
                    this.canClose = true;
                    // canClose is set just before this, so a close triggered by this callback
                    // passes OnClosing without the unsaved-changes prompt.
                    actionToClose?.Invoke();
                    // The title follows the mode; the message is the current-name label, a CR LF
                    // line break, then the workflow name.
                    this._messageDialogService.Show(
                        this,
                        MessageDialogType.Accent,
                        this.mode == WorkflowMode.Create ? this._displayStringService.GetString("WFL_CREATE_SUCCEED_TITLE") : this._displayStringService.GetString("WFL_UPDATE_SUCCEED_TITLE"),
                        this._displayStringService.GetString("WFL_CURRENT_WORKFLOW_NAME") + "\r\n" + this.WorkflowName,
                        new System.Collections.Generic.List<MessageDialogButton>
                        {
                            new MessageDialogButton { Title = this._displayStringService.GetString("APP_OK_FUNCTION") }
                        });
                },
                    () =>
                    {
                        // Fires on every evaluation, so the listener also hears of checks whose
                        // result did not change.
                        this._listener?.OnCommandCanExecuteChanged();
                        // A missing SaveWorkflowViewModel counts as allowed; the file action
                        // dialog's OK command must also be executable.
                        return (this.SaveWorkflowViewModel?.CanSaveCommand ?? true) &&
                            this.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.OkCommand.CanExecute();
                    }
                );
            }
        }

        /// <summary>
        /// Returns the same command instance as CreateCommand, so saving and creating share one
        /// handler and one enabled state.
        /// </summary>
        public ElravoMvxCommand SaveCommand
        {
            get
            {
                return CreateCommand;
            }
        }

        protected override void CancelCommandExecute()
        {
        }

        /// <summary>
        /// Returns false once a save has finished; otherwise it shows the unsaved-changes question
        /// and returns true unless Yes was chosen.
        /// </summary>
        public bool OnClosing()
        {
            if (canClose)
            {
                return false;
            }
            return !ConfirmToClose(this);
        }

        /// <summary>
        /// Relies on Show returning only after a button is chosen. answer starts false, and only
        /// the Yes button's action sets it true. That action runs after the given view model's
        /// MessageDialogButtonSelected dismisses the dialog.
        /// </summary>
        public static bool ConfirmToClose(WorkflowSettingViewModel workflowSettingViewModel)
        {
            var messageDialogService = Mvx.Resolve<IMessageDialogService>();
            var displayStringService = Mvx.Resolve<IDisplayStringService>();

            bool answer = false;
            messageDialogService.Show(
            workflowSettingViewModel,
            MessageDialogType.Question,
            displayStringService.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE"),
            workflowSettingViewModel.WorkflowMode == WorkflowMode.Create ? displayStringService.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE") : displayStringService.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE"),
            new System.Collections.Generic.List<MessageDialogButton> {
                new MessageDialogButton() { Title=displayStringService.GetString("APP_YES_FUNCTION"), PressedAction=()=>{ answer = true; } },
            new MessageDialogButton() { Title= displayStringService.GetString("APP_NO_FUNCTION") } });
            return answer;
        }

        /// <summary>
        /// Reads the mode from the store afresh rather than the cached field; in Create mode the
        /// dialog opens on the category chosen in the guidance dialog. Pending file action edits
        /// are applied first. If the advanced dialog reports changes when it returns, the full
        /// SaveCommand path runs, including the close and the success dialog.
        /// </summary>
        public void ShowAdvancedSetting()
        {
            var vm = this.ScanDetailSettingDialogViewModel.ScanParametersPanelViewModel;
            if (NavigationDataStore.GetInstance().WorkflowMode == WorkflowMode.Create)
            {
                vm.InitCategory = WorkflowGuidanceDialogViewModel.InitCategory;
            }
            this.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.Apply();
            vm.OpenAdvancedSettingExecute();
            if (vm.HasChangedAdvancedSettings)
            {
                this.SaveCommand.Execute();
            }
        }

        protected override void ShowUnreadableWorkflowDataError()
        {
            errorDialogManager.ShowError(errorMessageService.GetErrorInfo(WorkflowError.Unreadable), null);
        }

        /// <summary>
        /// Dismisses before running the button action, so actions such as the Yes handler in
        /// CreateCommand run after the dialog is gone; buttons without an action just close it.
        /// </summary>
        public override void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }

        protected override void DoCommandExecute()
        {
        }

        /// <summary>
        /// Show and Dismiss of IScanDetailSettingDialogService do nothing here; the scan-detail
        /// view model is held directly, and GetListener hands back this instance.
        /// </summary>
        public void Show(IScanDetailSettingDialogListener listener, DeviceInfoCapability devInfo, ScanCapability scanCapability, WorkflowMode mode)
        {
        }

        public IScanDetailSettingDialogListener GetListener()
        {
            return this;
        }

        public void Dismiss()
        {
        }

        /// <summary>
        /// Cancelling the scan settings needs no handling here.
        /// </summary>
        public void SettingCanceled(IScanDetailSettingDialogService service)
        {
        }

        /// <summary>
        /// Passes the finished scan settings to the first input action, which must be a
        /// ScanActionPartsViewModel.
        /// </summary>
        public void SettingFinished(IScanDetailSettingDialogService service)
        {
            (this.InputActionViewModelCollection[0] as ScanActionPartsViewModel).SettingFinished(this);
        }

        /// <summary>
        /// Listener callback: any save/share change re-evaluates whether the create command is
        /// enabled.
        /// </summary>
        public void OnChangedSaveShareSetting()
        {
            this.CreateCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Stores the container first, then refreshes the workflow icon, passing
        /// shouldUpdateLowModelIcon through (true by default). SaveCommand is the same command as
        /// CreateCommand, so its change is raised twice.
        /// </summary>
        public void OnChangedSelectedCloudService(WorkflowActionSettingContainer settingContainer, bool shouldUpdateLowModelIcon = true)
        {
            this.navigationDataStore.WorkflowActionSettingContainer = settingContainer;
            this.SaveWorkflowViewModel.UpdateWorkflowIcon(shouldUpdateLowModelIcon);
            this.CreateCommand.RaiseCanExecuteChanged();
            this.SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Reads the old action type before Apply overwrites it. The output actions are rebuilt
        /// only when the type changes, for example SaveLocal to SendEmail; keeping the same type
        /// just copies the settings.
        /// </summary>
        internal void ApplySaveShareSetting(SaveShareSettingViewModel ssvm)
        {
            var old = this.SaveShareSettingViewModel.SelectedWorkflowActionTemplate.ActionType;
            var ac = ssvm.SelectedWorkflowActionTemplate.ActionType;
            this.SaveShareSettingViewModel.Apply(ssvm);
            if (old != ac)
            {
                this.OnChangedSelectedWorkflowActionTemplate(ac);
            }
        }
    }
}
