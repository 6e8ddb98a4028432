/*
 * Maps Pages values to MvvmCross view models and keeps CurrentPage in step with the page last
 * requested. MoveTo and Back each ask ApplicationService.Instance for permission first. They then
 * notify it through OnNavigate or OnNavigateBack before the view model is shown, and record the
 * new page last. Focus is separate from this flow and only deals with the WPF main window.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;

namespace Elravo.UI.Wpf.Services
{
    public class NavigationService : MvxNavigatingObject, INavigationService
    {
        /// <summary>
        /// Set after the view model has been requested, whatever ShowViewModel returns; Back reads
        /// it to choose the target page.
        /// </summary>
        public Pages CurrentPage { get; set; }

        /// <summary>
        /// Defaults to Pages.Top, so a service built without an argument assumes the top page is
        /// already showing.
        /// </summary>
        public NavigationService(Pages page = Pages.Top)
        {
            CurrentPage = page;
        }

        public void Back()
        {
            // A false answer cancels the step before any notification is sent or any page changes.
            if (ApplicationService.Instance.CanNavigateBack() == false)
            {
                return;
            }
            // Only PholderSelection has a back target, which is Top; from any other page Back does
            // nothing after the permission check.
            switch (CurrentPage)
            {
                case Pages.PholderSelection:
                    BackToViewModel<TopViewModel>();
                    CurrentPage = Pages.Top;
                    break;
            }
        }

        private void OnBack()
        {
            ApplicationService.Instance.OnNavigateBack();
        }


        /// <summary>
        /// Sends the back notification first and then shows T, returning ShowViewModel's result,
        /// which Back ignores.
        /// </summary>
        private bool BackToViewModel<T>(object parameterValuesObject = null) where T : IMvxViewModel
        {
            OnBack();
            return ShowViewModel<T>(parameterValuesObject);
        }

        public void MoveTo(Pages nextPage, object parameterValuesObject = null)
        {
            // CanNavigate is given the requested page, not the current one; a refusal leaves
            // CurrentPage unchanged and sends no OnNavigate.
            if(ApplicationService.Instance.CanNavigate( nextPage) == false)
            {
                return;
            }
            
            // Each case takes the same three steps: notify the application service, show the
            // matching view model with the caller's parameter object, then set CurrentPage. A page
            // with no case falls to default, which sends no notification and changes nothing.
            switch (nextPage)
            {
                case Pages.Top:
                    OnMove(nextPage);
                    MoveToViewModel<TopViewModel>(parameterValuesObject);
                    CurrentPage = Pages.Top;
                    break;
                case Pages.PholderSelection:
                    OnMove(nextPage);
                    MoveToViewModel<PhotoSelectViewModel>(parameterValuesObject);
                    CurrentPage = Pages.PholderSelection;
                    break;
                case Pages.DFolderSelection:
                    OnMove(nextPage);
                    ShowViewModel<DocumentSelectViewModel>(parameterValuesObject);
                    CurrentPage = Pages.DFolderSelection;
                    break;
                case Pages.PrintPreview:
                    OnMove(nextPage);
                    MoveToViewModel<PrintPreviewViewModel>(parameterValuesObject);
                    CurrentPage = Pages.PrintPreview;
                    break;
                case Pages.ScanBefore:
                    OnMove(nextPage);
                    MoveToViewModel<ScanBeforeViewModel>(parameterValuesObject);
                    CurrentPage = Pages.ScanBefore;
                    break;
                case Pages.ScanAfter:
                    OnMove(nextPage);
                    MoveToViewModel<ScanAfterViewModel>(parameterValuesObject);
                    CurrentPage = Pages.ScanAfter;
                    break;
                case Pages.SaveWorkflow:
                    OnMove(nextPage);
                    MoveToViewModel<SaveWorkflowViewModel>(parameterValuesObject);
                    CurrentPage = Pages.SaveWorkflow;
                    break;
                case Pages.CreateWorkflow:
                    OnMove(nextPage);
                    MoveToViewModel<CreateWorkflowViewModel>(parameterValuesObject);
                    CurrentPage = Pages.CreateWorkflow;
                    break;
                case Pages.EditWorkflow2:
                    OnMove(nextPage);
                    MoveToViewModel<EditWorkflow2ViewModel>(parameterValuesObject);
                    CurrentPage = Pages.EditWorkflow2;
                    break;
                case Pages.RunWorkflow:
                    OnMove(nextPage);
                    MoveToViewModel<RunWorkflowViewModel>(parameterValuesObject);
                    CurrentPage = Pages.RunWorkflow;
                    break;
                case Pages.Information:
                    OnMove(nextPage);
                    MoveToViewModel<InformationViewModel>(parameterValuesObject);
                    CurrentPage = Pages.Information;
                    break;
                case Pages.Copy:
                    OnMove(nextPage);
                    MoveToViewModel<CopyViewModel>(parameterValuesObject);
                    CurrentPage = Pages.Copy;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Passes straight to ShowViewModel; MoveTo discards the boolean result.
        /// </summary>
        private bool MoveToViewModel<T>(object parameterValuesObject = null) where T : IMvxViewModel
        {
            return ShowViewModel<T>(parameterValuesObject);
        }

        private void OnMove(Pages nextPage)
        {
            ApplicationService.Instance.OnNavigate(nextPage);
        }
            /// <summary>Brings the main window to the front (shown, restored and activated) on the UI thread.</summary>
        public void Focus()
        {
            // Application.Current is null outside a running WPF application, and the
            // null-conditional call then skips the whole block.
            var application = System.Windows.Application.Current;
            // Dispatcher.Invoke runs the delegate synchronously on the UI thread, so a caller on a
            // worker thread waits until the window has been handled.
            application?.Dispatcher.Invoke(() =>
            {
                var window = application.MainWindow;
                if (window == null)
                {
                    return;
                }
                if (!window.IsVisible)
                {
                    window.Show();
                }
                // Only a minimized window has its state changed; Normal and Maximized windows keep
                // theirs before activation.
                if (window.WindowState == System.Windows.WindowState.Minimized)
                {
                    window.WindowState = System.Windows.WindowState.Normal;
                }
                window.Activate();
            });
        }
}
}
