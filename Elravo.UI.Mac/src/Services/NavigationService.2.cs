using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Service for navigation.
    /// </summary>
    public class NavigationService : MvxNavigatingObject, INavigationService
    {
        /// <summary>
        /// Gets or sets current page.
        /// </summary>
        public Core.Services.Pages CurrentPage { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="page"> Activity identified by page type. </param>
        public NavigationService(Pages page = Core.Services.Pages.Top)
        {
            CurrentPage = page;
        }

        /// <summary>
        /// Backtrack a page.
        /// </summary>
        public void Back()
        {
            // The application service can veto going back, and then the current page is left
            // unchanged.
            var cancelBack = !ApplicationService.Instance.CanNavigateBack();
            if (cancelBack) { return; }

            switch (CurrentPage)
            {
                case Core.Services.Pages.Top:
                    // Cann't back from top screen.
                    break;
                // Only PhotoSelect has a way back, which leads to Top. Other pages ignore Back.
                case Core.Services.Pages.PhotoSelect:
                    this.BackToViewModel<TopViewModel>();
                    CurrentPage = Core.Services.Pages.Top;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Executes when goBack is pressed, or when return from summary.
        /// </summary>
        private void OnBack()
        {
            ApplicationService.Instance.OnNavigateBack();
        }

        /// <summary>
        /// backtrack to a certain activity.
        /// </summary>
        /// <param name="parameterValuesObject"> Parameters for the ViewModel to back to. </param>
        /// <returns> Result of backtrack activity. </returns>
        private bool BackToViewModel<T>(object parameterValuesObject = null)
            where T : IMvxViewModel
        {
            // The back notification fires before the view model is shown.
            OnBack();
            return ShowViewModel<T>(parameterValuesObject);
        }

        /// <summary>
        /// Jump to specified activity.
        /// </summary>
        /// <param name="nextPage"> Activity identified by page type. </param>
        /// <param name="parameterValuesObject">Next ViewModel params</param> 
        public void MoveTo(Pages nextPage, object parameterValuesObject = null)
        {
            // The application service can veto the move. Nothing is shown and CurrentPage is left
            // unchanged.
            bool cancelMove = !ApplicationService.Instance.CanNavigate(nextPage);
            if (cancelMove) { return; }

            // PhotoSelect never shows its own view model. It opens a file picker, stores the
            // chosen paths, and then moves on to PrintPreview through the same checks.
            if (nextPage == Pages.PhotoSelect)
            {
                var externalFileOpenService = Mvx.Resolve<IExternalFileOpenService>();
                var filterService = Mvx.Resolve<IPhotoFileFilterService>();
                List<Core.ValueObjects.FileType> filterList = new List<Core.ValueObjects.FileType>(filterService.GetShouldHandleFiles());
                var fileList = externalFileOpenService.GetSelectFiles(filterList, true, PrintMode.Standard);
                // Cancelling the picker, or choosing nothing, leaves the page unchanged.
                if (fileList.Count == 0)
                {
                    return;
                }
                // convert
                List<string> filePathList = new List<string>();
                foreach (IFile file in fileList)
                {
                    filePathList.Add(file.Path);
                }
                NavigationDataStore.GetInstance().SelectedPhotoItemList = filePathList;

                MoveTo(Pages.PrintPreview);
                return;
            }
            else if (nextPage == Pages.Setting)
            {
                // Settings opens as a dialog, so CurrentPage is not changed.
                var settingDialogService = Mvx.Resolve<IApplicationSettingDialogService>();
                settingDialogService.Show();
                return;
            }

            Type next = GetViewModelType(nextPage);
            // Pages with no view model type are ignored without any error.
            if (next != null)
            {
                // The navigate notification fires before showing, and CurrentPage is updated only
                // after ShowViewModel is called.
                OnMove(nextPage);
                ShowViewModel(next, parameterValuesObject);
                CurrentPage = nextPage;
            }
        }

        /// <summary>
        /// Get ViewModel type from Pages.
        /// </summary>
        /// <param name="nextPage"> Activity identified by page type. </param>
        /// <returns> ViewModel type.</returns>
        private Type GetViewModelType(Pages nextPage)
        {
            Type type = null;
            switch (nextPage)
            {
                case Pages.Top:
                    type = typeof(TopViewModel);
                    break;
                case Pages.DocumentSelect:
                    type = typeof(DocumentSelectViewModel);
                    break;
                case Pages.PrintPreview:
                    type = typeof(PrintPreviewViewModel);
                    break;
                case Pages.ScanBefore:
                    type = typeof(ScanBeforeViewModel);
                    break;
                case Pages.ScanAfter:
                    type = typeof(ScanAfterViewModel);
                    break;
                case Pages.EditWorkflow:
                    type = typeof(EditWorkflowViewModel);
                    break;
                case Pages.SaveWorkflow:
                    type = typeof(SaveWorkflowViewModel);
                    break;
                // Setting has no view model, because MoveTo handles it as a dialog first.
                case Pages.Setting:
                    break;
            }
            return type;
        }
        /// <summary>
        /// Occurs when jumping to another activity.
        /// </summary>
        /// <param name="nextPage"> Jumping destination. </param>
        void OnMove(Pages nextPage)
        {
            ApplicationService.Instance.OnNavigate(nextPage);
        }
    }
}
