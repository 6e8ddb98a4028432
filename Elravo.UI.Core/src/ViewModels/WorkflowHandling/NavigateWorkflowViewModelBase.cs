/*
 * Provides a base for workflow view models that take part in the application-wide navigation and
 * close decisions held by ApplicationService. Init registers the view model's check functions in
 * ApplicationService's can-navigate, can-navigate-back and can-close lists, and its handlers on
 * the navigate, navigate-back and close events. The matching Unregister methods remove the same
 * delegates. Subclasses supply the four abstract callbacks. ConfirmToMovePage asks the user to
 * confirm with a Yes/No dialog, and only Yes sets agreeToClosingView.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System.Collections.Generic;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public abstract class NavigateWorkflowViewModelBase : WorkflowOperationViewModelBase
    {
        /// <summary>
        /// Becomes true only through the Yes button of the dialog built in ConfirmToMovePage;
        /// nothing in this class sets it back to false.
        /// </summary>
        protected bool agreeToClosingView = false;

        public NavigationStackViewModel NavigationStackViewModel { get; protected set; }

        protected INavigationService navigationService = Mvx.Resolve<INavigationService>();

        /// <summary>
        /// Registers both the check functions and the handlers, so from here on this instance is
        /// consulted on forward navigation, back navigation and close.
        /// </summary>
        public void Init(object parameter)
        {
            this.RegisterCanCloseViewProcess();
            this.RegisterOnCloseViewProcess();
        }

        /// <summary>
        /// Adds CanNavigateView to the forward check list and OnClosingView to both the back and
        /// close check lists; only the close list goes through the thread-safe helper.
        /// </summary>
        protected void RegisterCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Add(this.CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Add(this.OnClosingView);
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(this.OnClosingView);
        }

        /// <summary>
        /// Method-group delegates on the same instance and method compare equal, so these removals
        /// find the entries added by RegisterCanCloseViewProcess.
        /// </summary>
        protected void UnregisterCanCloseViewProcess()
        {
            ApplicationService.Instance.CanNavigateFunctionList.Remove(this.CanNavigateView);
            ApplicationService.Instance.CanNavigateBackFunctionList.Remove(this.OnClosingView);
            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(this.OnClosingView);
        }

        /// <summary>
        /// OnCloseView serves both back navigation and close, so both events run the same handler.
        /// </summary>
        protected void RegisterOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction += this.OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += this.OnCloseView;
            ApplicationService.Instance.OnCloseFunction += this.OnCloseView;
        }

        /// <summary>
        /// Each -= removes one matching subscription, so registering twice needs two unregisters.
        /// </summary>
        protected void UnregisterOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction -= this.OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= this.OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= this.OnCloseView;
        }

        protected abstract bool CanNavigateView(Pages destination);
        protected abstract bool OnClosingView();
        protected abstract void OnNavigateView(Pages destination);
        protected abstract void OnCloseView();

        /// <summary>
        /// Shows the unreadable-workflow error, then leaves for the Information page.
        /// </summary>
        protected override void ShowUnreadableWorkflowDataError()
        {
            this.errorDialogManager.ShowError(this.errorMessageService.GetErrorInfo(WorkflowError.Unreadable), null);
            this.navigationService.MoveTo(Pages.Information, null);
        }

        /// <summary>
        /// The dialog texts depend on the current Mode; the No button has no action, so pressing it
        /// leaves agreeToClosingView unchanged.
        /// </summary>
        protected void ConfirmToMovePage()
        {
            var info = this.errorMessageService.GetWorkflowConfirmDialogErrorInfo(this.Mode, this.displayStringService);

            var yesButton = new MessageDialogButton
            {
                Title = info.YesButtonText,
                PressedAction = () => { this.agreeToClosingView = true; }
            };

            var noButton = new MessageDialogButton
            {
                Title = info.NoButtonText
            };

            this.messageDialogService.Show(
                    this,
                    MessageDialogType.Confirm,
                    info.Title,
                    info.Message,
                    new List<MessageDialogButton>
                    {
                        yesButton, noButton
                    }
                );
        }
    }
}
