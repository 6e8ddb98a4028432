/*
 * Base for the button-registration workflow screen, which pairs a scan input with one output:
 * save-local, open-application, send-mail or save-to-cloud. The constructor builds one part view
 * model per action kind. UpdateActionPartsViewModels then places those same instances into the
 * input and output collections, following the action types held in navigationDataStore.
 * LoadWorkflow passes a saved workflow's jobs to the loader for its shape, hands the matching part
 * the setting container and the scan part the scan parameters from navigationDataStore, and
 * records the output type. A change to an output part's file-save settings re-evaluates DoCommand
 * and is forwarded through PartViewModelSettingChanged.
 */
using System.Collections.ObjectModel;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public abstract class ButtonRegOperationViewModelBase : WorkflowOperationViewModelBase
    {
        public delegate void SettingChanged();
        /// <summary>
        /// Raised after DoCommand's can-execute has been re-evaluated, whenever an output part
        /// reports a change to its file-save setting view model.
        /// </summary>
        public event SettingChanged PartViewModelSettingChanged;

        /// <summary>
        /// Output action type of the last workflow that LoadWorkflow recognised; it is left
        /// unchanged when no branch matches.
        /// </summary>
        public WorkflowActionType CurrentActionType { get; set; }
        public ObservableCollection<string> SettingDisplayObjectCollection { get; private set; }

        public SaveLocalActionPartsForButtonRegViewModel SaveLocalActionPartsViewModel { get; set; }
        public OpenApplicationActionPartsForButtonRegViewModel OpenApplicationActionPartsViewModel { get; set; }
        public SaveCloudActionPartsForButtonRegViewModel SaveCloudActionPartsViewModel { get; set; }
        public SendMailActionPartsForButtonRegViewModel SendEmailActionPartsViewModel { get; set; }
        public ScanActionPartsForButtonRegViewModel ScanActionPartsViewModel { get; set; }

        /// <summary>
        /// The input part is built before the output parts. Both read navigationDataStore and Mode,
        /// so these must already be usable while this base constructor runs.
        /// </summary>
        public ButtonRegOperationViewModelBase()
        {
            InitInActionViewModel();
            InitOutActionViewModel();
        }

        /// <summary>
        /// Builds fresh output parts bound to the target device context and subscribes this screen
        /// to each part's PropertyChanged, so their setting changes reach
        /// ActionPartsViewModel_PropertyChanged. Release later runs whatever delegate
        /// releaseActionPartsEvent holds.
        /// </summary>
        private void InitOutActionViewModel()
        {
            SaveLocalActionPartsViewModel = new SaveLocalActionPartsForButtonRegViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode);
            SaveLocalActionPartsViewModel.PropertyChanged += ActionPartsViewModel_PropertyChanged;
            releaseActionPartsEvent = () => { SaveLocalActionPartsViewModel.PropertyChanged -= ActionPartsViewModel_PropertyChanged; };
            OpenApplicationActionPartsViewModel = new OpenApplicationActionPartsForButtonRegViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode);
            OpenApplicationActionPartsViewModel.PropertyChanged += ActionPartsViewModel_PropertyChanged;
            releaseActionPartsEvent = () => { OpenApplicationActionPartsViewModel.PropertyChanged -= ActionPartsViewModel_PropertyChanged; };
            SendEmailActionPartsViewModel = new SendMailActionPartsForButtonRegViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode);
            SendEmailActionPartsViewModel.PropertyChanged += ActionPartsViewModel_PropertyChanged;
            releaseActionPartsEvent = () => { SendEmailActionPartsViewModel.PropertyChanged -= ActionPartsViewModel_PropertyChanged; };
            SaveCloudActionPartsViewModel = new SaveCloudActionPartsForButtonRegViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode);
            SaveCloudActionPartsViewModel.PropertyChanged += ActionPartsViewModel_PropertyChanged;
            releaseActionPartsEvent = () => { SaveCloudActionPartsViewModel.PropertyChanged -= ActionPartsViewModel_PropertyChanged; };
        }

        private void InitInActionViewModel()
        {
            // Unlike the output parts, the scan part gets no PropertyChanged subscription.
            ScanActionPartsViewModel = new ScanActionPartsForButtonRegViewModel(navigationDataStore.WorkflowTargetDeviceContext, Mode);
        }

        private void Release()
        {
            releaseActionPartsEvent?.Invoke();
        }

        /// <summary>
        /// Runs the stored release delegate, then replaces all four output parts with new
        /// instances. Collections filled earlier by UpdateActionPartsViewModels still point at the
        /// old instances until that method runs again.
        /// </summary>
        public void ReloadOutActionView()
        {
            Release();
            InitOutActionViewModel();
        }

        /// <summary>
        /// Supported only for a scan input with exactly one output. The output's ActionType picks
        /// which typed UpdateScanToWorkflowUIInfo overload receives it; every other shape or output
        /// type ends in InvalidOperationException. The input collection's first element is read
        /// before any check, so it must not be empty.
        /// </summary>
        public override WorkflowUIInfo UpdateWorkflowUIInfo(WorkflowUIInfo currentWorkflowUIInfo)
        {
            var input1 = InputActionViewModelCollection[0];
            if ((input1 != null) && (input1.ActionType == WorkflowActionType.Scan) && (OutputActionViewModelCollection.Count == 1))
            {
                var output1 = OutputActionViewModelCollection[0];

                switch (output1.ActionType)
                {
                    case WorkflowActionType.SaveLocal:
                        return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, input1 as ScanActionPartsForButtonRegViewModel, output1 as SaveLocalActionPartsForButtonRegViewModel);
                    case WorkflowActionType.OpenApplication:
                        return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, input1 as ScanActionPartsForButtonRegViewModel, output1 as OpenApplicationActionPartsForButtonRegViewModel);
                    case WorkflowActionType.SendEmail:
                        return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, input1 as ScanActionPartsForButtonRegViewModel, output1 as SendMailActionPartsForButtonRegViewModel);
                    case WorkflowActionType.SaveCloud:
                        return UpdateScanToWorkflowUIInfo(currentWorkflowUIInfo, input1 as ScanActionPartsForButtonRegViewModel, output1 as SaveCloudActionPartsForButtonRegViewModel);
                    default:
                        break;
                }
            }
            throw new System.InvalidOperationException("not supposed case.");
        }

        public override void UpdateActionPartsViewModels()
        {
            // Rebuilds both collections from scratch. A type listed twice in navigationDataStore
            // adds the same instance twice, and types with no part here are skipped.
            InputActionViewModelCollection.Clear();
            OutputActionViewModelCollection.Clear();

            foreach (var type in navigationDataStore.WorkflowInputActionTypes)
            {
                switch (type)
                {
                    case WorkflowActionType.Scan:
                        InputActionViewModelCollection.Add(ScanActionPartsViewModel);
                        break;
                    default:
                        break;
                }
            }

            foreach (var type in navigationDataStore.WorkflowOutputActionTypes)
            {
                switch (type)
                {
                    case WorkflowActionType.SaveLocal:
                        OutputActionViewModelCollection.Add(SaveLocalActionPartsViewModel);
                        break;
                    case WorkflowActionType.SaveCloud:
                        OutputActionViewModelCollection.Add(SaveCloudActionPartsViewModel);
                        break;
                    case WorkflowActionType.SendEmail:
                        OutputActionViewModelCollection.Add(SendEmailActionPartsViewModel);
                        break;
                    case WorkflowActionType.OpenApplication:
                        OutputActionViewModelCollection.Add(OpenApplicationActionPartsViewModel);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>A saved registration that cannot be read shows the unreadable-workflow error; the page stays open.</summary>
        protected override void ShowUnreadableWorkflowDataError()
        {
            errorDialogManager.ShowError(errorMessageService.GetErrorInfo(WorkflowError.Unreadable), null);
        }

        // The button-registration screen saves and closes through its own commands (ButtonRegistrationViewModel), so the
        // workflow screens' DoCommand and CancelCommand do nothing here.
        protected override void DoCommandExecute()
        {
        }

        protected override void CancelCommandExecute()
        {
        }

        private void ActionPartsViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the property named FileSaveSettingViewModel counts. nameof on the
            // save-local part just supplies that name, so the check applies to whichever output
            // part sent the event.
            if (e.PropertyName == nameof(SaveLocalActionPartsViewModel.FileSaveSettingViewModel))
            {
                DoCommand.RaiseCanExecuteChanged();
                PartViewModelSettingChanged?.Invoke();
            }
        }

        /// <summary>
        /// WorkflowHistoryから読み込んだWorkflowに環境設定で保存したWorkflowの情報をマージする
        /// </summary>
        public override void LoadWorkflow(Elravo.Common.Descriptor.Workflow.Workflow savedWorkflow)
        {
            // An unreadable workflow only shows the error, leaving the parts, the scan parameters
            // and CurrentActionType as they were.
            if (WorkflowActionPartsBaseViewModel.IsReadableWorkflow(savedWorkflow))
            {
                if (savedWorkflow.InputJobsList[0].GetWorkflowActionType() == WorkflowActionType.Scan)
                {
                    // Each output kind needs exactly one output job. Save-local must have no
                    // filter job, while open-application, send-mail and save-to-cloud each need
                    // exactly one. A scan workflow matching none of these loads no output.
                    if (savedWorkflow.FilterJobsCount == 0
                        && savedWorkflow.OutputJobsCount == 1
                        && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveLocal)
                    {
                        LoadScanToSaveLocalWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.OutputJobsList[0]);
                        // Runs after the loader, so the part receives whatever container
                        // navigationDataStore holds at that point.
                        SaveLocalActionPartsViewModel.WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
                        CurrentActionType = savedWorkflow.OutputJobsList[0].GetWorkflowActionType();
                    }
                    else if (savedWorkflow.FilterJobsCount == 1
                        && savedWorkflow.OutputJobsCount == 1
                        && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.OpenApplication)
                    {
                        LoadScanToOpenApplicationWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        OpenApplicationActionPartsViewModel.WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
                        CurrentActionType = savedWorkflow.OutputJobsList[0].GetWorkflowActionType();
                    }
                    else if (savedWorkflow.FilterJobsCount == 1
                        && savedWorkflow.OutputJobsCount == 1
                        && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SendEmail)
                    {
                        LoadScanToSendEmailWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        SendEmailActionPartsViewModel.WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
                        CurrentActionType = savedWorkflow.OutputJobsList[0].GetWorkflowActionType();
                    }
                    else if (savedWorkflow.FilterJobsCount == 1
                        && savedWorkflow.OutputJobsCount == 1
                        && savedWorkflow.OutputJobsList[0].GetWorkflowActionType() == WorkflowActionType.SaveCloud)
                    {
                        LoadScanToSaveCloudWorkflow(savedWorkflow.InputJobsList[0], savedWorkflow.FilterJobsList[0], savedWorkflow.OutputJobsList[0]);
                        SaveCloudActionPartsViewModel.WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
                        CurrentActionType = savedWorkflow.OutputJobsList[0].GetWorkflowActionType();
                    }
                }

                // Copied for every readable workflow, including one whose input is not a scan or
                // whose shape matched no branch.
                ScanActionPartsViewModel.ScanParam = navigationDataStore.ScanParam;
                ScanActionPartsViewModel.DocumentScanParam = navigationDataStore.DocumentScanParam;
                ScanActionPartsViewModel.PhotoScanparam = navigationDataStore.PhotoScanparam;
                ScanActionPartsViewModel.PresetSettingType = navigationDataStore.PresetSettingType;
            }
            else
            {
                ShowUnreadableWorkflowDataError();
            }
        }
    }
}
