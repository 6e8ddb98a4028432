/*
 * Drives a workflow screen whose workflow is one scan input followed by one output action, and
 * keeps the panels for each side in two bindable collections. The panels are built from the
 * action-type lists and the target device context held in the NavigationDataStore object, so those
 * values must be in the store before UpdateActionPartsViewModels runs. LoadWorkflow takes a saved
 * Workflow and checks its job layout. It then writes the preset, scan parameters, device context,
 * type lists and setting container into the store, and builds the panels from them. In the other
 * direction, StoreNavigationData asks the panels for their jobs, rebuilds the Workflow through
 * WorkflowManager, and writes it back into the store together with an output panel's setting
 * container. DoCommand stays disabled until the scan panel has loaded and every output panel has a
 * file setting, while subclasses supply the guidance text, the run and cancel behaviour, the
 * unreadable-data error and the dialog responses.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    /// IMessageDialogListener is met only through the abstract MessageDialogButtonSelected, so each
    /// subclass decides what a dialog button press does.
    /// </summary>
    public abstract class WorkflowOperationViewModelBase : MvxViewModel, IMessageDialogListener
    {
        /// <summary>
        /// These four services are resolved from the MvvmCross container while the instance is
        /// being constructed, so their registrations must exist before any subclass is created.
        /// Apart from displayNameService, which DeviceInfo passes to its display object, none of
        /// them is read in this class.
        /// </summary>
        protected IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        protected IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        protected IErrorMessageService errorMessageService = Mvx.Resolve<IErrorMessageService>();
        protected IMessageDialogService messageDialogService = Mvx.Resolve<IMessageDialogService>();
        /// <summary>
        /// Each view model gets its own ErrorDialogManager, and nothing in this class calls it, so
        /// its use lies with subclasses.
        /// </summary>
        protected ErrorDialogManager errorDialogManager = new ErrorDialogManager();
        /// <summary>
        /// All workflow state this class reads or writes lives in this store object rather than in
        /// fields: the action type lists, device context, preset, scan parameters, setting
        /// container and the workflow itself. The store is fetched once, when the instance is
        /// constructed.
        /// </summary>
        protected NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
        /// <summary>
        /// Getter-only, so a binding keeps the same collection for the view model's whole life.
        /// Nothing in this class removes items, and every build only appends.
        /// </summary>
        public ObservableCollection<WorkflowActionPartsBaseViewModel> InputActionViewModelCollection { get; } = new ObservableCollection<WorkflowActionPartsBaseViewModel>();
        /// <summary>
        /// Holds the output panels, each subscribed to ActionPartsViewModel_PropertyChanged when it
        /// was added. StoreNavigationData, UpdateWorkflowUIInfo and DoCommandCanExecute all read
        /// this collection.
        /// </summary>
        public ObservableCollection<WorkflowActionPartsBaseViewModel> OutputActionViewModelCollection { get; } = new ObservableCollection<WorkflowActionPartsBaseViewModel>();
        /// <summary>
        /// Set while output panels are built to a closure that detaches the change handler from a
        /// panel. Nothing in this class invokes it, and it stays null until an output panel of a
        /// handled type has been built.
        /// </summary>
        protected Action releaseActionPartsEvent;
        /// <summary>
        /// Abstract, so each subclass returns its own guidance text.
        /// </summary>
        public abstract string WorkflowGuidanceMessage { get; }
        /// <summary>
        /// Passed into every panel constructor and OnViewLoaded call and read by
        /// DoCommandCanExecute, so each panel receives the value in force when it was built or
        /// loaded. Only the class or a subclass can set it.
        /// </summary>
        public virtual WorkflowMode Mode { get; protected set; }
        /// <summary>The page the screen was opened from (the button-registration settings page names the push-function page).</summary>
        public virtual CurrentPage Page => CurrentPage.Workflow;
        /// <summary>
        /// Handed to each output panel's constructor at build time, so it must be assigned before
        /// UpdateActionPartsViewModels. Each panel receives the value it holds at that moment.
        /// </summary>
        public Action ReloadOutputViewModelAction { get; set; }

        /// <summary>
        /// A new display object is built on every read, reflecting the current target device
        /// context.
        /// </summary>
        public DeviceInfoDisplayObject DeviceInfo => new DeviceInfoDisplayObject(displayNameService)
        {
            DeviceInfo = navigationDataStore.WorkflowTargetDeviceContext.DeviceInfoCapability,
        };

        private ElravoMvxCommand viewLoadedCommand;
        /// <summary>
        /// The command is created lazily and cached, so bindings always receive the same instance.
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand => viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(async () => await ViewLoadedCommandExecute()));

        private ElravoMvxCommand doCommand;
        /// <summary>
        /// Can-execute is re-evaluated when ActionPartsViewModel_PropertyChanged raises it.
        /// </summary>
        public ElravoMvxCommand DoCommand => doCommand ?? (
            doCommand = new ElravoMvxCommand(() => DoCommandExecute(), () => DoCommandCanExecute()));

        private ElravoMvxCommand cancelCommand;
        /// <summary>
        /// Built with no can-execute delegate, unlike DoCommand, so no panel state is consulted for
        /// cancel.
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() => CancelCommandExecute()));

        /// <summary>
        /// Set by the caller before UpdateActionPartsViewModels and ViewLoadedCommand run. When it
        /// is true, both skip the input side, so the scan panels already in the collection are
        /// reused unchanged.
        /// </summary>
        public bool IsReloadOutput { get; set; }

        /// <summary>
        /// Each Load* method calls this after filling the store, so the panels reflect the loaded
        /// workflow. Neither collection is cleared here, so a second call adds a second set of
        /// panels.
        /// </summary>
        public virtual void UpdateActionPartsViewModels()
        {
            // On an output-only reload the input panels are kept as they are, and only the output
            // panels are appended.
            if (!IsReloadOutput) {
                UpdateInputActionPartsViewModels();
            }

            UpdateOutputActionPartsViewModels();
        }

        /// <summary>
        /// Reads the store's input type list and device context as they are at call time, so an
        /// empty list adds nothing.
        /// </summary>
        protected void UpdateInputActionPartsViewModels()
        {
            // Appends without clearing. Only Scan produces a panel, and any other input type is
            // silently ignored.
            foreach (var actionType in navigationDataStore.WorkflowInputActionTypes) {
                switch (actionType) {
                    case WorkflowActionType.Scan:
                        // The scan panel gets the store's device context and the current Mode but
                        // no reload action, unlike the output panels.
                        InputActionViewModelCollection.Add(new ScanActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode));
                        break;
                }
            }
        }

        /// <summary>
        /// Builds one panel for each entry in the store's output type list, in list order. Any type
        /// without a case below is skipped without an error.
        /// </summary>
        protected void UpdateOutputActionPartsViewModels()
        {
            // Appends without clearing. Calling this twice adds duplicate panels, each with its
            // own PropertyChanged subscription.
            foreach (var actionType in navigationDataStore.WorkflowOutputActionTypes) {
                switch (actionType) {
                    case WorkflowActionType.SaveLocal:
                        // Every output panel receives the same three arguments: the device
                        // context, Mode and ReloadOutputViewModelAction.
                        SaveLocalActionPartsViewModel saveLocalActionParts = new SaveLocalActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        // This subscription lets a change of this panel's FileSaveSettingViewModel
                        // re-evaluate DoCommand's can-execute.
                        saveLocalActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        // Each case overwrites this field, so after the loop it only unsubscribes
                        // the last output panel added. Earlier panels keep their handler attached.
                        releaseActionPartsEvent = () =>
                        {
                            // The lambda captures this case's own local variable, so it detaches
                            // the panel built in this iteration and no other.
                            saveLocalActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(saveLocalActionParts);
                        break;
                    // This case and every case below repeat the SaveLocal steps with their own
                    // panel class: construct, subscribe, store the unsubscribe closure, then
                    // append.
                    case WorkflowActionType.OpenApplication:
                        OpenApplicationActionPartsViewModel openApplicationActionParts = new OpenApplicationActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        openApplicationActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            openApplicationActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(openApplicationActionParts);
                        break;
                    case WorkflowActionType.SendEmail:
                        SendEmailActionPartsViewModel sendEmailActionParts = new SendEmailActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        sendEmailActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            sendEmailActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(sendEmailActionParts);
                        break;
                    case WorkflowActionType.SaveCloud:
                        SaveCloudActionPartsViewModel saveCloudActionParts = new SaveCloudActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        saveCloudActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            saveCloudActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(saveCloudActionParts);
                        break;
                    case WorkflowActionType.SaveToSharePoint:
                        SaveSharePointActionPartsViewModel saveSharePointActionParts = new SaveSharePointActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        saveSharePointActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            saveSharePointActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(saveSharePointActionParts);
                        break;
                    case WorkflowActionType.SendToEmail:
                        SendToEmailActionPartsViewModel sendToEmailActionParts = new SendToEmailActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        sendToEmailActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            sendToEmailActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(sendToEmailActionParts);
                        break;
                    case WorkflowActionType.SaveToFTP:
                        SaveFTPActionPartsViewModel saveToFTPActionParts = new SaveFTPActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        saveToFTPActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            saveToFTPActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(saveToFTPActionParts);
                        break;
                    case WorkflowActionType.SaveToSharePointOnline:
                        SaveSharePointOnlineActionPartsViewModel saveSharePointOnlineActionParts = new SaveSharePointOnlineActionPartsViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode, ReloadOutputViewModelAction);
                        saveSharePointOnlineActionParts.PropertyChanged += ActionPartsViewModel_PropertyChanged;
                        releaseActionPartsEvent = () =>
                        {
                            saveSharePointOnlineActionParts.PropertyChanged -= ActionPartsViewModel_PropertyChanged;
                        };
                        OutputActionViewModelCollection.Add(saveSharePointOnlineActionParts);
                        break;
                }
            }
        }

        private void ActionPartsViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only this one property name re-evaluates the run button. Other property changes on a
            // panel leave DoCommand's enabled state stale until something else raises it.
            if (e.PropertyName == "FileSaveSettingViewModel") {
                // Reading DoCommand here creates the command if it does not exist yet. The call
                // then tells bound views to ask DoCommandCanExecute again.
                DoCommand.RaiseCanExecuteChanged();
            }
        }
        
        /// <summary>
        /// Writes both the rebuilt workflow and a setting container into the store. If no output
        /// panel matches any of the types checked below, WorkflowActionSettingContainer keeps
        /// whatever value it held before.
        /// </summary>
        public void StoreNavigationData()
        {
            // The workflow is rebuilt before the setting container is chosen, so
            // UpdateWorkflowUIInfo's exceptions stop the whole store.
            navigationDataStore.WorkflowInfo = UpdateWorkflowUIInfo(navigationDataStore.WorkflowInfo);

            // These checks run in a fixed order, and each match overwrites the container. If
            // several output types were present, the last matching type in this sequence wins.
            SaveLocalActionPartsViewModel saveLocalActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveLocal) as SaveLocalActionPartsViewModel;
            // FirstOrDefault picks only the first SaveLocal panel. If that panel is not a
            // SaveLocalActionPartsViewModel, the as cast yields null and this check leaves the
            // container untouched.
            if (saveLocalActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = saveLocalActionPartsViewModel.WorkflowActionSettingContainer;
            }
            OpenApplicationActionPartsViewModel openApplicationActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.OpenApplication) as OpenApplicationActionPartsViewModel;
            if (openApplicationActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = openApplicationActionPartsViewModel.WorkflowActionSettingContainer;
            }
            SendEmailActionPartsViewModel sendEmailActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SendEmail) as SendEmailActionPartsViewModel;
            if (sendEmailActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = sendEmailActionPartsViewModel.WorkflowActionSettingContainer;
            }
            SaveCloudActionPartsViewModel saveCloudActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveCloud) as SaveCloudActionPartsViewModel;
            if (saveCloudActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = saveCloudActionPartsViewModel.WorkflowActionSettingContainer;
            }
            SaveSharePointActionPartsViewModel saveSharePointActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveToSharePoint) as SaveSharePointActionPartsViewModel;
            if (saveSharePointActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = saveSharePointActionPartsViewModel.WorkflowActionSettingContainer;
            }
            SendToEmailActionPartsViewModel sendToEmailActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SendToEmail) as SendToEmailActionPartsViewModel;
            if (sendToEmailActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = sendToEmailActionPartsViewModel.WorkflowActionSettingContainer;
            }
            SaveFTPActionPartsViewModel saveFTPActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveToFTP) as SaveFTPActionPartsViewModel;
            if (saveFTPActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = saveFTPActionPartsViewModel.WorkflowActionSettingContainer;
            }
            // This check runs last, so a SaveToSharePointOnline panel replaces any container set
            // by the checks above.
            SaveSharePointOnlineActionPartsViewModel saveSharePointOnlineActionPartsViewModel = OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveToSharePointOnline) as SaveSharePointOnlineActionPartsViewModel;
            if (saveSharePointOnlineActionPartsViewModel != null) {
                navigationDataStore.WorkflowActionSettingContainer = saveSharePointOnlineActionPartsViewModel.WorkflowActionSettingContainer;
            }
        }
        
        /// <summary>
        /// Takes the store's current WorkflowUIInfo, which may be null, and returns a newly built
        /// WorkflowUIInfo rather than assigning into the one passed in.
        /// </summary>
        public virtual WorkflowUIInfo UpdateWorkflowUIInfo(WorkflowUIInfo currentWorkflowUIInfo)
        {
            // Indexing [0] assumes at least one input panel. With an empty collection this throws
            // ArgumentOutOfRangeException rather than the InvalidOperationException below.
            WorkflowActionPartsBaseViewModel inputActionPartsViewModel = InputActionViewModelCollection[0];
            // A null first element, or a first panel that is not a scan, skips straight to the
            // exception.
            if (inputActionPartsViewModel != null && inputActionPartsViewModel.ActionType == WorkflowActionType.Scan) {
                // Exactly one output panel is handled. Zero panels or two panels both end in the
                // exception below.
                if (OutputActionViewModelCollection.Count == 1) {
                    // １つ出力の場合
                    WorkflowActionPartsBaseViewModel outputActionPartsViewModel = OutputActionViewModelCollection[0];
                    // Each case casts the panels to their concrete classes with as. If a panel's
                    // class does not match its reported ActionType, a null reaches
                    // UpdateScanToWorkflowUIInfo, and the call made on that null there throws
                    // NullReferenceException.
                    switch (outputActionPartsViewModel.ActionType) {
                        case WorkflowActionType.SaveLocal:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SaveLocalActionPartsViewModel);
                        case WorkflowActionType.OpenApplication:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as OpenApplicationActionPartsViewModel);
                        case WorkflowActionType.SendEmail:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SendEmailActionPartsViewModel);
                        case WorkflowActionType.SaveCloud:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SaveCloudActionPartsViewModel);
                        case WorkflowActionType.SaveToSharePoint:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SaveSharePointActionPartsViewModel);
                        case WorkflowActionType.SendToEmail:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SendToEmailActionPartsViewModel);
                        case WorkflowActionType.SaveToFTP:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SaveFTPActionPartsViewModel);
                        case WorkflowActionType.SaveToSharePointOnline:
                            return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, inputActionPartsViewModel as ScanActionPartsViewModel, outputActionPartsViewModel as SaveSharePointOnlineActionPartsViewModel);
                        // Any other output type breaks out of the switch and so reaches the throw.
                        default:
                            break;
                    }
                }
            }
            // Reached when the input list is empty of a scan panel, when there is not exactly one
            // output panel, or when that panel's type is not in the switch. A null or empty input
            // collection does not reach here, because the [0] access above throws
            // ArgumentOutOfRangeException first.
            throw new InvalidOperationException("not supposed case.");
        }
        
        /// <summary>
        /// Builds a scan workflow from one scan job plus the output panel's filter and output jobs.
        /// A null current workflow yields a new one that is not a push workflow. Otherwise
        /// identity, creation date and export fields are carried over from the current workflow,
        /// along with its confirmation, name, import-push and export flags.
        /// </summary>
        private protected WorkflowUIInfo UpdateScanToWorkflowUIInfo(WorkflowUIInfo currentWorkflowUIInfo, ScanActionPartsViewModel scanActionParts, IWorkflowOutputActionParts actionParts)
        {
            // A null WorkflowUIInfo and a WorkflowUIInfo whose Workflow is null both give null
            // here and take the new-workflow branch. In the second case the result's
            // IsPushWorkflow is false, even if the info passed in had it set to true.
            Workflow currentWorkflow = currentWorkflowUIInfo?.Workflow;
            // Both panels receive the current workflow, which may be null, before the branch
            // below, so they must accept null.
            SerializedJob scanJob = scanActionParts.GetSerializedJob(currentWorkflow);
            // jobs is a pair whose first and second items are passed on as the third and fourth
            // arguments of CreatePartialWorkflow, in both branches.
            var jobs = actionParts.GetFilterAndOutputJobs(currentWorkflow);

            if (currentWorkflow == null) {
                return new WorkflowUIInfo
                {
                    Workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan, scanJob, jobs.Item1, jobs.Item2),
                    IsPushWorkflow = false
                };
            } else {
                // The first overload builds the job structure stamped with the old Uuid,
                // CreatedDate and export identifiers. The second overload wraps that result with
                // the flags and the name.
                Workflow tempWorkflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan, scanJob, jobs.Item1, jobs.Item2,
                                                                               currentWorkflow.Uuid, currentWorkflow.CreatedDate, currentWorkflow.UuidWhenExport, currentWorkflow.ApplicationVersionWhenExport);
                // Description.Name is read without a null check, so an existing workflow must
                // carry a Description. IsPushWorkflow comes from the UI info, not from the
                // workflow's IsPushWorkflowForImport.
                return new WorkflowUIInfo
                {
                    Workflow = WorkflowManager.CreatePartialWorkflow(tempWorkflow, currentWorkflow.RequireConfirmation, currentWorkflow.Description.Name, 
                                                                     currentWorkflow.IsPushWorkflowForImport, currentWorkflow.IsExportWorkflow),
                    IsPushWorkflow = currentWorkflowUIInfo.IsPushWorkflow
                };
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace this layout matching. The base version handles only
        /// workflows whose first input job is a scan and that have exactly one output job.
        /// </summary>
        public virtual void LoadWorkflow(Workflow savedWorkflow)
        {
            // Unreadable data shows the error. A readable workflow whose shape matches no branch
            // below does nothing at all, and shows no error.
            if (WorkflowActionPartsBaseViewModel.IsReadableWorkflow(savedWorkflow)) {
                // Only the first input job decides the type. Any further input jobs are not
                // checked.
                WorkflowActionType workflowInputActionType = savedWorkflow.InputJobsList[0].GetWorkflowActionType();
                // A readable workflow whose first input job is not a scan is ignored without any
                // error.
                if (workflowInputActionType == WorkflowActionType.Scan) {
                    // Save-local is the only layout expected with zero filter jobs. Every other
                    // output type expects exactly one filter job and one output job.
                    if (savedWorkflow.FilterJobsCount == 0
                        && savedWorkflow.OutputJobsCount == 1
                        && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveLocal) {
                        LoadScanToSaveLocalWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.OutputJobsList[0]);
                    } else {
                        // A SaveLocal output with one filter job fails the save-local test above
                        // and matches none of these tests, so it is also dropped. A workflow with
                        // two output jobs is never loaded either.
                        if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.OpenApplication) {
                            LoadScanToOpenApplicationWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SendEmail) {
                            LoadScanToSendEmailWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveCloud) {
                            LoadScanToSaveCloudWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveToSharePoint) {
                            LoadScanToSaveSharePointWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SendToEmail) {
                            LoadScanToSendToEmailWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveToFTP) {
                            LoadScanToSaveFTPWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        } else if (savedWorkflow.FilterJobsCount == 1
                            && savedWorkflow.OutputJobsCount == 1
                            && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveToSharePointOnline) {
                            LoadScanToSaveSharePointOnlineWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        }
                    }
                }
            } else {
                // Reached only when IsReadableWorkflow returns false. Exceptions thrown while
                // loading are reported instead by the catch inside each Load* method.
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// Called only from the Load* methods, each time right after PresetSettingType has been set
        /// from the same job.
        /// </summary>
        private void SetupScanParam(ScanJobParam scanJobParam)
        {
            // ScanParam is written for every preset, before any preset-specific slot.
            navigationDataStore.ScanParam = scanJobParam.ScanParam;

            // The full scan parameters are also copied into the slot for the active preset.
            // Business card uses the document slot and photo album uses the photo slot. Other
            // presets touch only ScanParam.
            if (navigationDataStore.PresetSettingType == PresetSettingType.BUSINESSCARD) {
                navigationDataStore.DocumentScanParam = scanJobParam.ScanParam;
            } else if (navigationDataStore.PresetSettingType == PresetSettingType.PHOTOALBUM) {
                navigationDataStore.PhotoScanparam = scanJobParam.ScanParam;
            }
        }
        
        /// <summary>
        /// Protected, unlike the SharePoint, send-to-email, FTP and SharePoint Online loaders, so
        /// subclasses may call it directly. Its second argument is the save job itself, because
        /// this layout has no filter job.
        /// </summary>
        protected void LoadScanToSaveLocalWorkflow(SerializedJob scanJob, SerializedJob saveJob)
        {
            try {
                // Any exception here or in the steps below is turned into the unreadable-data
                // error by the catch.
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                // A job with no stored preset type falls back to COPY. SetupScanParam relies on
                // this being set first.
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                // The device context must be set before UpdateActionPartsViewModels, because every
                // panel constructor reads it.
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                // The type lists are replaced rather than appended to, so the build below adds one
                // scan panel and one save-local panel on top of any panels already in the
                // collections.
                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SaveLocal };
                SetupScanParam(scanJobParam);
                // For save-local the setting container is built from the output job, since this
                // layout has no filter job.
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(saveJob, FileActionType.SAVE_TO_LOCAL);
                // Builds panels from the action type lists set just above. If any step throws, the
                // catch shows the error, but store fields assigned before the throw keep their new
                // values.
                UpdateActionPartsViewModels();
            } catch {
                // This is a bare catch, so exceptions of every type end here, including those
                // thrown by panel constructors inside UpdateActionPartsViewModels.
                ShowUnreadableWorkflowDataError();
                return;
            }
        }

        /// <summary>
        /// Runs through ViewLoadedCommand once the view reports that it has loaded.
        /// </summary>
        protected async Task ViewLoadedCommandExecute()
        {
            // Mirrors UpdateActionPartsViewModels: on an output reload, input panels are not
            // notified again. Panels load one after another, each awaited in collection order.
            if (!IsReloadOutput) {
                foreach (var inputActions in InputActionViewModelCollection) {
                    // An exception from any OnViewLoaded leaves the later panels unnotified and
                    // propagates out of this method.
                    await inputActions.OnViewLoaded(Mode);
                }
            }

            foreach (var inputActions in OutputActionViewModelCollection) {
                // Output panels are also passed IsReloadOutput, which input panels never receive.
                await inputActions.OnViewLoaded(Mode, IsReloadOutput);
            }
        }

        /// <summary>
        /// Called by LoadWorkflow for unreadable data and by each Load* method when loading throws.
        /// The subclass decides how the error is shown.
        /// </summary>
        protected abstract void ShowUnreadableWorkflowDataError();

        /// <summary>
        /// Follows the same sequence as LoadScanToSaveLocalWorkflow. It differs in the output type
        /// and in building the container from the filter job with OPEN_APPLICATION.
        /// </summary>
        protected void LoadScanToOpenApplicationWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.OpenApplication };
                SetupScanParam(scanJobParam);
                // In the filter-based layouts the setting container comes from the filter job. The
                // output job parameter is not read here.
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.OPEN_APPLICATION);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// Same sequence, with SendEmail as the output type and SEND_EMAIL as the file action used
        /// to read the filter job.
        /// </summary>
        protected void LoadScanToSendEmailWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SendEmail };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.SEND_EMAIL);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// Same sequence for SaveCloud, reading the filter job as UPLOAD_CLOUD.
        /// </summary>
        protected void LoadScanToSaveCloudWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SaveCloud };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.UPLOAD_CLOUD);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// Private, like the three loaders after it, so subclasses reach these layouts only through
        /// LoadWorkflow. The filter job is read as SAVE_TO_SHARERPOINT.
        /// </summary>
        private void LoadScanToSaveSharePointWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SaveToSharePoint };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.SAVE_TO_SHARERPOINT);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// SendToEmail layout, reading the filter job as SEND_TO_OTHER_EMAIL_APP. Any exception
        /// again ends in the unreadable-data error.
        /// </summary>
        private void LoadScanToSendToEmailWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SendToEmail };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.SEND_TO_OTHER_EMAIL_APP);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }
        
        /// <summary>
        /// SaveToFTP layout, reading the filter job as SAVE_TO_FTP.
        /// </summary>
        private void LoadScanToSaveFTPWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SaveToFTP };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.SAVE_TO_FTP);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// SaveToSharePointOnline layout, reading the filter job as SAVE_TO_SHARERPOINT_ONLINE.
        /// </summary>
        private void LoadScanToSaveSharePointOnlineWorkflow(SerializedJob scanJob, SerializedJob filterJob, SerializedJob outputJob)
        {
            try {
                ScanJobParam scanJobParam = WorkflowJobHelper.CreateScanJobParam(scanJob);
                navigationDataStore.PresetSettingType = scanJobParam.HasCurrentPresetType ? scanJobParam.CurrentPresetType : PresetSettingType.COPY;
                navigationDataStore.WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(scanJobParam.DeviceInfo);

                navigationDataStore.WorkflowInputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.Scan };
                navigationDataStore.WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType> { WorkflowActionType.SaveToSharePointOnline };
                SetupScanParam(scanJobParam);
                navigationDataStore.WorkflowActionSettingContainer = WorkflowJobHelper.CreateWorkflowActionSettingContainer(filterJob, FileActionType.SAVE_TO_SHARERPOINT_ONLINE);
                UpdateActionPartsViewModels();
            } catch {
                ShowUnreadableWorkflowDataError();
            }
        }

        /// <summary>
        /// Called through DoCommand's can-execute delegate, and public, so other code can also test
        /// whether the workflow is ready to run.
        /// </summary>
        public bool DoCommandCanExecute()
        {
            // Indexing [0] assumes at least one input panel. With an empty collection this throws,
            // so the command's can-execute check must only run after the panels are built.
            WorkflowActionPartsBaseViewModel inputActionPartsViewModel = InputActionViewModelCollection[0];
            // If the first panel is not a scan panel, the loaded check is skipped and only the
            // output panels decide.
            if (inputActionPartsViewModel != null && inputActionPartsViewModel.ActionType == WorkflowActionType.Scan) {
                // A scan panel that has not finished loading keeps the run button disabled,
                // whatever the output panels hold.
                if (!(inputActionPartsViewModel as ScanActionPartsViewModel).LoadedCompleted) {
                    return false;
                }
            }
            // Any single failing output panel returns false at once. With no output panels at all,
            // the result rests on the scan check alone.
            foreach (var outputActionPartsViewModel in OutputActionViewModelCollection) {
                switch (outputActionPartsViewModel.ActionType) {
                    case WorkflowActionType.SaveLocal:
                        // For save-local, a missing setting blocks the run in every mode. An unset
                        // or empty destination path blocks it only in Edit mode, because the &&
                        // binds to the directory checks alone.
                        if ((outputActionPartsViewModel as SaveLocalActionPartsViewModel).FileSaveSettingViewModel == null
                            || (((outputActionPartsViewModel as SaveLocalActionPartsViewModel).FileSaveSettingViewModel.DestinationDirectory == null)
                            || ((outputActionPartsViewModel as SaveLocalActionPartsViewModel).FileSaveSettingViewModel.DestinationDirectory.Path.Equals(String.Empty))) 
                            && Mode == WorkflowMode.Edit) {
                            // Worked case: in a mode other than Edit, a save-local panel with a
                            // FileSaveSettingViewModel but a null DestinationDirectory passes. In
                            // Edit mode the same panel returns false here.
                            return false;
                        }
                        break;
                    // The remaining types only need a FileSaveSettingViewModel to exist, and its
                    // contents are not examined here.
                    case WorkflowActionType.OpenApplication:
                        if ((outputActionPartsViewModel as OpenApplicationActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SendEmail:
                        if ((outputActionPartsViewModel as SendEmailActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SaveCloud:
                        if ((outputActionPartsViewModel as SaveCloudActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SaveToSharePoint:
                        if ((outputActionPartsViewModel as SaveSharePointActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SendToEmail:
                        if ((outputActionPartsViewModel as SendToEmailActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SaveToFTP:
                        if ((outputActionPartsViewModel as SaveFTPActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                    case WorkflowActionType.SaveToSharePointOnline:
                        if ((outputActionPartsViewModel as SaveSharePointOnlineActionPartsViewModel).FileSaveSettingViewModel == null) {
                            return false;
                        }
                        break;
                }
            }
            // Reached when the scan panel, if there is one, has loaded and no output panel failed
            // its check. Output types without a case pass automatically.
            return true;
        }

        /// <summary>
        /// Invoked through DoCommand, and each subclass defines what running the workflow does.
        /// </summary>
        protected abstract void DoCommandExecute();

        /// <summary>
        /// Invoked through CancelCommand, and each subclass defines what cancelling does.
        /// </summary>
        protected abstract void CancelCommandExecute();

        /// <summary>
        /// Required by IMessageDialogListener, so each subclass answers dialog buttons itself.
        /// </summary>
        public abstract void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button);
    }
}
