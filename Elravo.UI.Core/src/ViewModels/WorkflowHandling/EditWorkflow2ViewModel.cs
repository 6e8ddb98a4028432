/*
 * Two workflow screen view models, one for creating a workflow and one for editing one, which
 * share the same navigation and closing flow. Each constructor builds the breadcrumb list for
 * NavigationStackViewModel from navigationDataStore data. Next stores navigation data and moves to
 * SaveWorkflow. Leaving any other way goes through OnClosingView, which asks for confirmation
 * unless selectedMoveToNext was set first. Closing raises releaseActionPartsEvent and then
 * unregisters both close handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    /// Create-mode screen: its single breadcrumb title depends on the first output action type, and
    /// Cancel returns to the Top page.
    /// </summary>
    public class CreateWorkflowViewModel : NavigateWorkflowViewModelBase
    {
        /// <summary>
        /// Set only in DoCommandExecute, so leaving through Next skips the confirmation prompt;
        /// every other exit leaves it false and asks the user.
        /// </summary>
        private bool selectedMoveToNext;

        public override string WorkflowGuidanceMessage => displayStringService.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE");

        public override Elravo.UI.Core.DisplayObjects.WorkflowMode Mode => Elravo.UI.Core.DisplayObjects.WorkflowMode.Create;

        public CreateWorkflowViewModel()
        {
            string windowTitle = string.Empty;
            // Only the first output action type picks the title. For example, SendEmail fills the
            // WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE format with the WFL_TEMPLATE_SCAN_SEND_EMAIL
            // string.
            if (navigationDataStore.WorkflowOutputActionTypes.Count() > 0)
            {
                switch (navigationDataStore.WorkflowOutputActionTypes.ToList()[0])
                {
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveLocal:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenApplication:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_OPEN_APPLICATION"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SendEmail:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_SEND_EMAIL"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("WFL_TEMPLATE_SCAN_TO_CLOUD"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToSharePoint:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("SCN_SAVE_TO_SHAREPOINT_FUNCTION"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SendToEmail:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("SCN_SEND_TO_EMAIL_FUNCTION"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToFTP:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("SCN_SCAN_TO_FTP_FUNCTION"));
                        break;
                    case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToSharePointOnline:
                        windowTitle = string.Format(displayStringService.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE"), displayStringService.GetString("SCN_SAVE_TO_SHAREPOINTONLINE_FUNCTION"));
                        break;
                    // Types not listed here, or an empty type list, leave the title as an empty
                    // string.
                    default:
                        break;
                }
            }
            var navigationInfoList = new List<NavigationInfo>()
            {
                new NavigationInfo()
                {
                    Page = Elravo.UI.Core.Services.Pages.CreateWorkflow,
                    PageName = windowTitle
                },
            };
            // The stack holds one entry, the CreateWorkflow page itself, so there is no parent
            // breadcrumb.
            this.NavigationStackViewModel = new NavigationStackViewModel(navigationInfoList, this.navigationService);
            this.UpdateActionPartsViewModels();
        }

        /// <summary>
        /// The flag is set before navigation data is stored and MoveTo runs, so any closing check
        /// made during the move to SaveWorkflow returns true without prompting.
        /// </summary>
        protected override void DoCommandExecute()
        {
            this.selectedMoveToNext = true;
            this.StoreNavigationData();
            this.navigationService.MoveTo(Elravo.UI.Core.Services.Pages.SaveWorkflow, null);
        }

        protected override void CancelCommandExecute()
        {
            this.navigationService.MoveTo(Elravo.UI.Core.Services.Pages.Top, null);
        }

        /// <summary>
        /// Navigation away uses the same rule as closing the view.
        /// </summary>
        protected override bool CanNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            return this.OnClosingView();
        }

        /// <summary>
        /// Returns true at once after Next; otherwise ConfirmToMovePage runs and the result is
        /// whatever agreeToClosingView holds afterwards.
        /// </summary>
        protected override bool OnClosingView()
        {
            if (this.selectedMoveToNext)
            {
                return true;
            }

            this.ConfirmToMovePage();

            return this.agreeToClosingView;
        }

        protected override void OnNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            this.OnCloseView();
        }

        /// <summary>
        /// Action parts are released before both close handlers are unregistered.
        /// </summary>
        protected override void OnCloseView()
        {
            this.releaseActionPartsEvent?.Invoke();

            this.UnregisterCanCloseViewProcess();
            this.UnregisterOnCloseViewProcess();
        }

        /// <summary>
        /// The dialog is dismissed before the pressed button's action runs, and a button with no
        /// action only closes the dialog.
        /// </summary>
        public override void MessageDialogButtonSelected(Elravo.UI.Core.Services.IMessageDialogService dialogService, Elravo.UI.Core.Services.MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }
    }

    /// <summary>
    /// Edit-mode screen: it has a two-level breadcrumb under Information and loads the stored
    /// workflow into the action parts when it is built.
    /// </summary>
    public class EditWorkflow2ViewModel : NavigateWorkflowViewModelBase
    {
        private bool selectedMoveToNext;

        public override string WorkflowGuidanceMessage => displayStringService.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE");

        public override Elravo.UI.Core.DisplayObjects.WorkflowMode Mode => Elravo.UI.Core.DisplayObjects.WorkflowMode.Edit;

        public EditWorkflow2ViewModel()
        {
            // The window title is filled with the workflow's name, or with an empty string when
            // WorkflowInfo or its Workflow is null.
            var navigationInfoList = new List<NavigationInfo>()
            {
                new NavigationInfo()
                {
                    Page = Elravo.UI.Core.Services.Pages.Information,
                    PageName = this.displayNameService.Get(Elravo.UI.Core.Services.Pages.Information),
                },
                new NavigationInfo()
                {
                    Page = Elravo.UI.Core.Services.Pages.EditWorkflow2,
                    PageName = string.Format(
                        this.displayStringService.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE"),
                        this.navigationDataStore.WorkflowInfo?.Workflow?.Description.Name ?? string.Empty),
                },
            };
            this.NavigationStackViewModel = new NavigationStackViewModel(navigationInfoList, this.navigationService);

            // Reads WorkflowInfo.Workflow from the store directly, so the store must already hold
            // the workflow being edited.
            this.LoadWorkflow(this.navigationDataStore.WorkflowInfo.Workflow);
        }

        protected override void DoCommandExecute()
        {
            this.selectedMoveToNext = true;
            this.StoreNavigationData();
            this.navigationService.MoveTo(Elravo.UI.Core.Services.Pages.SaveWorkflow, null);
        }

        protected override void CancelCommandExecute()
        {
            // Cancel goes back to Information, the parent entry in this screen's breadcrumb.
            this.navigationService.MoveTo(Elravo.UI.Core.Services.Pages.Information, null);
        }

        protected override bool CanNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            return this.OnClosingView();
        }

        /// <summary>
        /// Same guard as the create screen: Next skips the prompt and any other exit depends on the
        /// user's answer.
        /// </summary>
        protected override bool OnClosingView()
        {
            if (this.selectedMoveToNext)
            {
                return true;
            }

            this.ConfirmToMovePage();

            return this.agreeToClosingView;
        }

        protected override void OnNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            this.OnCloseView();
        }

        protected override void OnCloseView()
        {
            this.releaseActionPartsEvent?.Invoke();

            this.UnregisterCanCloseViewProcess();
            this.UnregisterOnCloseViewProcess();
        }

        public override void MessageDialogButtonSelected(Elravo.UI.Core.Services.IMessageDialogService dialogService, Elravo.UI.Core.Services.MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }
    }
}
