/*
 * Backs a workflow management screen. It builds a sorted list of workflow display objects for each
 * device in the device history that has stored workflows, and lets the user edit, export or delete
 * them. Setting DeviceInfoCapability, which the constructor does once, loads the list. In workflow
 * admin mode, selecting an item toggles its check mark, and the multi-item commands act on the
 * checked items. Every deletion goes through a warning dialog whose buttons carry their own
 * actions, which MessageDialogButtonSelected runs after dismissing the dialog. Workflows flagged
 * ShouldConfirmPassword need the restriction password before they can be edited or deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class WorkflowManagementViewModel : MvxViewModel, IMessageDialogListener
    {
        /// <summary>
        /// Resolved once in the constructor and used to read stored workflow data.
        /// </summary>
        private ISettingStoreService settingStoreService;

        private IDisplayStringService displayStringService;
        private IMessageDialogService messageDialogService;
        private IErrorMessageService errorMessageService;
        /// <summary>
        /// Created lazily by ShowError on the first error and reused after that.
        /// </summary>
        private ErrorDialogManager errorDialogManager;
        private DeviceInfoCapability deviceInfoCapability;

        private WorkflowDisplayObject selectedWorkflow;

        /// <summary>
        /// Replaced with a new instance on every rebuild rather than changed in place, so views
        /// learn of the change only through the property-changed notification raised in
        /// UpdateWorkflowCollection.
        /// </summary>
        public ObservableCollection<WorkflowDisplayObject> WorkflowCollection { get; private set; }

        public DeviceInfoCapability DeviceInfoCapability
        {
            get => deviceInfoCapability;
            // Assigning the device rebuilds the list at once, but the rebuild loads workflows for
            // all matched devices, not just this one.
            set
            {
                deviceInfoCapability = value;
                UpdateWorkflowCollection(deviceInfoCapability);
            }
        }
        
        public WorkflowDisplayObject SelectedWorkflow
        {
            get => selectedWorkflow;
            // In admin mode each assignment flips the item's check mark, so setting the same item
            // twice leaves it unchecked. The aggregate flags are computed on read, so they are
            // raised here to refresh bindings. A null value only clears the selection.
            set
            {
                selectedWorkflow = value;

                if (IsWorkflowAdminMode && value != null)
                {
                    selectedWorkflow.IsChecked = !selectedWorkflow.IsChecked;
                
                    RaisePropertyChanged(() => IsMultiSelected);
                    RaisePropertyChanged(() => IsSingleSelected);
                    RaisePropertyChanged(() => IsAllChecked);
                    RaisePropertyChanged(() => ShouldConfirmPasswordInMultiModel);
                }
            }
        }

        private ElravoMvxCommand editWorkflowCommand;
        /// <summary>
        /// Created on first access and cached, like the other commands. It edits the currently
        /// selected item.
        /// </summary>
        public ElravoMvxCommand EditWorkflowCommand => editWorkflowCommand ?? (editWorkflowCommand = new ElravoMvxCommand(
            async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                EditWorkflow(SelectedWorkflow);
            }));
        
        private ElravoMvxCommand editCheckWorkflowCommand;
        public ElravoMvxCommand EditCheckWorkflowCommand => editCheckWorkflowCommand ?? (editCheckWorkflowCommand = new ElravoMvxCommand(
            async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                // Takes the first checked item in list order; when nothing is checked, the command
                // does nothing.
                var workflowDisplayObject = WorkflowCollection.Where(w => w.IsChecked).FirstOrDefault();

                if (workflowDisplayObject != null)
                {
                    EditWorkflow(workflowDisplayObject);
                }
            }));

        private ElravoMvxCommand deleteWorkflowCommand;
        public ElravoMvxCommand DeleteWorkflowCommand => deleteWorkflowCommand ?? (deleteWorkflowCommand = new ElravoMvxCommand(
            async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                var workflow = new List<WorkflowDisplayObject>() { SelectedWorkflow };

                // The password prompt comes before the delete warning, so a failed confirmation
                // returns without showing the dialog.
                if (SelectedWorkflow.ShouldConfirmPassword && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
                {
                    return;
                }

                DeleteWorkflows(workflow);
            }));

        private ElravoMvxCommand exportMultiWorkflowCommand;
        public ElravoMvxCommand ExportMultiWorkflowCommand => exportMultiWorkflowCommand ?? (exportMultiWorkflowCommand = new ElravoMvxCommand(
            async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                var exportDialogService = Mvx.Resolve<IExportWorkflowSettingDialogService>();
                // The query is deferred, so it is filtered against the check marks when the export
                // dialog enumerates it.
                var checkedWorkflows = WorkflowCollection.Where(w => w.IsChecked);

                exportDialogService.Show(checkedWorkflows);
            }));
        
        private ElravoMvxCommand deleteMultiWorkflowCommand;
        public ElravoMvxCommand DeleteMultiWorkflowCommand => deleteMultiWorkflowCommand ?? (deleteMultiWorkflowCommand = new ElravoMvxCommand(
            async () =>
            {
                // A single password prompt covers the whole batch if any checked workflow requires
                // one.
                if (ShouldConfirmPasswordInMultiModel && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
                {
                    return;
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                // Deferred query: it is filtered only when the delete action enumerates it after
                // the user confirms.
                var workflow = WorkflowCollection.Where(w => w.IsChecked);

                DeleteWorkflows(workflow);
            }));
        
        /// <summary>
        /// Counted on every read, so callers must raise property-changed after changing check
        /// marks.
        /// </summary>
        public bool IsMultiSelected
        {
            get => WorkflowCollection.Count(w => w.IsChecked) > 0;
        }

        public bool ShouldConfirmPasswordInMultiModel
        {
            get => WorkflowCollection.Count(w => w.IsChecked && w.ShouldConfirmPassword) > 0;
        }

        public bool IsSingleSelected
        {
            get => WorkflowCollection.Count(w => w.IsChecked) == 1;
        }

        public bool IsWorkflowAdminMode
        {
            get
            {
                // Returns false when no IChangeDefaultService is registered, instead of failing to
                // resolve it.
                return Mvx.CanResolve<IChangeDefaultService>() && Mvx.Resolve<IChangeDefaultService>().IsWorkflowAdmin();
            }
        }

        public bool IsAllChecked
        {
            // An empty collection counts as all checked, because 0 equals 0.
            get => WorkflowCollection.Count(w => w.IsChecked) == WorkflowCollection.Count();

            // Sets every item, then refreshes the dependent flags. IsAllChecked itself is not
            // raised here.
            set
            {
                foreach (var workflow in WorkflowCollection)
                {
                    workflow.IsChecked = value;
                }
                RaisePropertyChanged(() => IsMultiSelected);
                RaisePropertyChanged(() => IsSingleSelected);
                RaisePropertyChanged(() => ShouldConfirmPasswordInMultiModel);
            }
        }

        public WorkflowManagementViewModel()
        {
            settingStoreService = Mvx.Resolve<ISettingStoreService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            messageDialogService = Mvx.Resolve<IMessageDialogService>();
            errorMessageService =  Mvx.Resolve<IErrorMessageService>();
            
            // Assigning through the property, not the field, triggers the first load of the list.
            DeviceInfoCapability = ApplicationService.Instance.CurrentDevice;

            // Clears the workflow UI data that EditWorkflow later fills before it opens the
            // setting dialog.
            NavigationDataStore.GetInstance().ClearWorkflowUIData();
        }

        /// <summary>
        /// The parameter is not used. Each call reloads the workflows of all matched devices and
        /// sorts them, so deletion can pass null.
        /// </summary>
        void UpdateWorkflowCollection(DeviceInfoCapability deviceInfoCapability)
        {
            WorkflowCollection = new ObservableCollection<WorkflowDisplayObject>(GetAllWorkflowDisplayObject());
            WorkflowCollection = SortWorkflowDisplayObjectList(WorkflowCollection);

            RaisePropertyChanged(() => WorkflowCollection);
        }

        IEnumerable<WorkflowDisplayObject> GetWorkflowDisplayObject(DeviceInfoCapability deviceInfoCapability)
        {
            // A null device yields an empty sequence.
            if (deviceInfoCapability == null)
            {
                return new List<WorkflowDisplayObject>();
            }
            var xmlService = Mvx.Resolve<ISettingStoreToXMLService>();
            List<Workflow> workflows = WorkflowManager.GetWorkflowList(deviceInfoCapability, xmlService, settingStoreService);
            List<string> pushWorkflowList = WorkflowManager.GetAllPushWorkflowIdList(xmlService, settingStoreService);
            var displayIconService = Mvx.Resolve<IDisplayIconService>();
            var functionDisplayService = Mvx.Resolve<IFunctionDisplayService>();
            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            // The projection is lazy. Each workflow is marked as a push workflow when its Uuid
            // appears in the push list, and gets an empty callback.
            return workflows
                .Select(e =>
                    new WorkflowDisplayObject(e,
                        deviceInfoCapability,
                        () => { },
                        displayIconService,
                        functionDisplayService,
                        displayNameService,
                        pushWorkflowList.Contains(e.Uuid)));
        }

        /// <summary>
        /// Keeps only the stored device ids that match a device in the history. For example, with
        /// stored ids A and B and only A in the history, only A's workflows are returned. If a
        /// history entry repeats an id, that device's workflows are added once per match.
        /// </summary>
        IEnumerable<WorkflowDisplayObject> GetAllWorkflowDisplayObject()
        {
            List<string> workflows = WorkflowManager.GetAllWorkflowDeviceUniqueId(Mvx.Resolve<ISettingStoreToXMLService>(), settingStoreService);
            IEnumerable<WorkflowDisplayObject> workflowObjects = new List<WorkflowDisplayObject>();
            foreach (var deviceInfo in workflows)
            {
                foreach (var deviceDisplayObject in ApplicationService.Instance.DeviceManager.DeviceHistoryList)
                {
                    if (string.Equals(deviceInfo, deviceDisplayObject.DeviceInfoCapability.UniqueId))
                    {
                        workflowObjects = workflowObjects.Concat(GetWorkflowDisplayObject(deviceDisplayObject.DeviceInfoCapability));
                    }
                }
            }
            return workflowObjects;
        }

        void EditWorkflow(WorkflowDisplayObject editWorkflow)
        {
            if (editWorkflow.ShouldConfirmPassword && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
            {
                return;
            }
            var deviceInfo = editWorkflow.DeviceInfoCapability;

            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;
            // The mode, the wrapped workflow info and the device are all put in the navigation
            // store before the dialog is shown.
            NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(WorkflowManager.CreateValidatedWorkflow(editWorkflow.Workflow, false));
            NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability = deviceInfo;

            // The device's high-end flag is passed to the setting dialog.
            Mvx.Resolve<IWorkflowSettingDialogService>().Show(deviceInfo.IsHighEndModel);
        }

        ObservableCollection<WorkflowDisplayObject> SortWorkflowDisplayObjectList(ObservableCollection<WorkflowDisplayObject> workflowCollection)
        {
            // Reads the WorkflowCollection property, not the parameter; the only caller passes
            // that same collection. The sort is ascending by short device name, then connection
            // description, then creation date, so two workflows on the same connection appear
            // oldest first.
            return new ObservableCollection<WorkflowDisplayObject>(from e in WorkflowCollection
                        orderby e.DeviceInfoDisplayObject.ShortDeviceName,
                                e.DeviceInfoDisplayObject.ConnectionDescription,
                                e.Workflow.CreatedDate
                        select e);
        }

        void DeleteWorkflows(IEnumerable<WorkflowDisplayObject> deleteWorkflows)
        {
            // Nothing is deleted here. The action runs only when the user presses Delete in the
            // confirmation dialog.
            Action deleteAction = (() =>
            {
                var xmlService = Mvx.Resolve<ISettingStoreToXMLService>();
                var fileService = Mvx.Resolve<IFileService>();
                var dataStoreService = Mvx.Resolve<IDataStoreService>();

                foreach (var d in deleteWorkflows)
                {
                    // Stops at the first failed deletion and shows one error. Earlier deletions
                    // stay done: with three items where the second fails, the first is removed and
                    // the third is left untouched.
                    if (!WorkflowManager.DeleteWorkflow(WorkflowManager.GetDeviceUniqueId(d.DeviceInfoCapability),
                            d.Workflow, xmlService, fileService, dataStoreService))
                    {
                        ErrorInfo errorInfo = errorMessageService.GetErrorInfo(WorkflowError.DeleteWorkflow);
                        ShowError(errorInfo);
                        break;
                    }
                }
                // Runs even after a failure. New display objects replace the old ones, so the list
                // reflects what is actually stored.
                UpdateWorkflowCollection(null);

                RaisePropertyChanged(() => IsSingleSelected);
                RaisePropertyChanged(() => IsMultiSelected);
            });

            DeleteWorkflowWithConfirmation(deleteAction);
        }

        void DeleteWorkflowWithConfirmation(Action deleteAction)
        {
            string title = displayStringService.GetString("INF_WFL_DELETE_WORKFLOW_WINDOWTITLE");
            string message = displayStringService.GetString("INF_WFL_DELETE_WORKFLOW_MESSAGE");

            // The left button carries the delete action; the right button cancels with an empty
            // action.
            MessageDialogButton leftButton = new MessageDialogButton() {
                Title = displayStringService.GetString("APP_DELETE_FUNCTION"),
                PressedAction = deleteAction
            };

            MessageDialogButton rightButton = new MessageDialogButton() {
                Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                PressedAction = () => { /* Do Nothing*/ }
            };

            List<MessageDialogButton> buttonList = new List<MessageDialogButton>() { leftButton, rightButton };

            // Passes this view model as the listener so MessageDialogButtonSelected receives the
            // pressed button.
            messageDialogService.Show(this, MessageDialogType.Warning, title, message, buttonList);
        }

        void ShowError(ErrorInfo errorInfo)
        {
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
            errorDialogManager.ShowError(errorInfo);
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is dismissed first, then the chosen button's action runs, which may
            // rebuild the list or show an error.
            dialogService.Dismiss();
            button.PressedAction.Invoke();
        }

        /// <summary>
        /// Called when the password-confirmation setting changes. It refreshes every item's
        /// bindings and the batch password flag, since both depend on ShouldConfirmPassword.
        /// </summary>
        internal void OnPassWordConfimSettingChanged()
        {
            foreach (var workflow in WorkflowCollection)
            {
                workflow.RaiseAllPropertiesChanged();
            }

            RaisePropertyChanged(() => ShouldConfirmPasswordInMultiModel);
        }
    }
}
