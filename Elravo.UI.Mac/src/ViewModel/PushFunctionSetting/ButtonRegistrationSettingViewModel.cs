/*
 * Edits the workflow registered for one numbered device button. On construction it looks up the
 * stored workflow named after the button and loads it, or falls back to a default SaveLocal setup
 * and publishes that choice through the shared NavigationDataStore. IsLoaded reports whether the
 * action part matching the current action type has finished loading. SaveWorkflow turns the edited
 * state into a workflow named after the button and hands it to WorkflowManager for storage. When
 * the edited action type differs from the stored one, the new workflow keeps the stored one's UUID
 * and creation date.
 */
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System.Linq;
using System.Collections.Generic;

using MvvmCross;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.ViewModels;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Core.ValueObjects;
using System.Text;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class ButtonRegistrationSettingViewModel : ButtonRegOperationViewModelBase
    {
        /// <summary>
        /// Stored workflow found by name in LoadWorkflow; null when this button has no registration
        /// yet, which sends CreateWorkflow down its build-from-scratch branch.
        /// </summary>
        private Workflow currentbuttonRegistration;
        public override string WorkflowGuidanceMessage => displayStringService.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE");
        public override CurrentPage Page => CurrentPage.ButtonRegistration;
        public int ButtonRegistrationNumber { get; set; } = 1;
        public override WorkflowMode Mode { get; protected set; } = WorkflowMode.ButtonRegistration;
        public DeviceInfoDisplayObject DeviceInfoObject {get; private set;}
        public ButtonRegistrationSettingViewModel(int buttonRegistrationNumber, List<Workflow> workflows)
        {
            ButtonRegistrationNumber = buttonRegistrationNumber;
            // Loading runs inside the constructor, so the action-part view models and the shared
            // NavigationDataStore are already set up when the constructor returns.
            LoadWorkflow(workflows, ButtonRegistrationNumber);
        }

        public void LoadWorkflow(List<Workflow> workflows, int buttonRegistrationNumber)
        {
            // The button number picks the workflow by its description name, for example number 2
            // matches "Button2"; only the first match is used.
            currentbuttonRegistration = workflows.FirstOrDefault(x => x.Description.Name == $"Button{buttonRegistrationNumber}");
            if (currentbuttonRegistration != null)
            {
                // Calls the inherited single-argument overload, which loads the found workflow
                // into the view model.
                LoadWorkflow(currentbuttonRegistration);
            }
            else
            {
                Mode = WorkflowMode.ButtonRegistration;
                // No stored registration, so SaveLocal is the only output action type offered, and
                // the action parts are rebuilt to match.
                NavigationDataStore.GetInstance().WorkflowOutputActionTypes = new List<WorkflowActionType>()
                {
                    WorkflowActionType.SaveLocal,
                };

                this.UpdateActionPartsViewModels();
            }

            // Written after both branches, so the store also picks up a Mode that the inherited
            // overload may have set.
            NavigationDataStore.GetInstance().WorkflowMode = Mode;
        }

        public bool IsLoaded()
        {
            // Only the action part matching the current action type is checked; the other parts do
            // not count.
            switch (CurrentActionType)
            {
                case WorkflowActionType.SaveLocal:
                    return SaveLocalActionPartsViewModel.LoadedCompleted;
                case WorkflowActionType.OpenApplication:
                    return OpenApplicationActionPartsViewModel.LoadedCompleted;
                case WorkflowActionType.SendEmail:
                    return SendEmailActionPartsViewModel.LoadedCompleted;
                case WorkflowActionType.SaveCloud:
                    return SaveCloudActionPartsViewModel.LoadedCompleted;
                default:
                    // An action type outside the four handled ones counts as not loaded, so the
                    // dialog's OK command does not save it.
                    return false;
            }
        }

        public bool SaveWorkflow()
        {
            // Builds the partial workflow, completes it through WorkflowManager, then stores it
            // with the settings store service taken from the IoC container.
            var workflowcreated =
                WorkflowManager.CreateWorkflow(
                    CreateWorkflow()
                );

            return WorkflowManager.SaveButtonRegistration(workflowcreated, Mvx.IoCProvider.Resolve<ISettingStoreService>());
        }

        private Workflow CreateWorkflow()
        {
            // Action type of the stored workflow's first output job, or null when nothing is
            // stored; OutputJobsList must not be empty when a registration exists.
            var wf = currentbuttonRegistration?.OutputJobsList[0].GetWorkflowActionType();
            Workflow newworkflow;
            // A null stored type never equals the selected type, so a new button always takes the
            // else branch.
            if (wf == OutputActionViewModelCollection[0].ActionType)
            {
                var workflowuiinfo = new WorkflowUIInfo()
                {
                    IsPushWorkflow = false,
                    Workflow = currentbuttonRegistration
                };
                // Same action type: the stored workflow is passed in and updated in place.
                newworkflow = UpdateWorkflowUIInfo(workflowuiinfo).Workflow;
            }
            else
            {
                // Different action type: a fresh workflow is built from the current UI state with
                // no stored workflow passed in.
                newworkflow = UpdateWorkflowUIInfo(null).Workflow;
                if (currentbuttonRegistration != null)
                {
                    string uuid = currentbuttonRegistration.Uuid;
                    string createDate = currentbuttonRegistration.CreatedDate;

                    // Copies the stored UUID and creation date onto the fresh workflow so it keeps
                    // the stored record's identity.
                    newworkflow = Workflow.CreateBuilder().MergeFrom(newworkflow).SetCreatedDate(createDate).SetUuid(uuid).BuildPartial();
                }
            }

            string buttonName = $"Button{ButtonRegistrationNumber}";
            // Names the result after the button, for example "Button3", and passes on the export
            // flag of the built workflow.
            var partialworkflow =
                WorkflowManager.CreatePartialWorkflow(
                    newworkflow,
                    true,
                    buttonName,
                    false,
                    newworkflow.IsExportWorkflow
                );

            return partialworkflow;
        }

        public override void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is dismissed before the button's action runs, and buttons without an
            // action only close it.
            dialogService.Dismiss();

            button.PressedAction?.Invoke();
        }
    }
}
