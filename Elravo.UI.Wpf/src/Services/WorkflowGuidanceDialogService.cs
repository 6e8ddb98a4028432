/*
 * Shows the workflow guidance as a modal window that is owned by the main window, centered on it
 * and kept out of the taskbar. The view model receives this service, so it can reach the stored
 * listener through GetListener and close the window through Dismiss. Show blocks until the window
 * closes.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;
using System.Windows;

namespace Elravo.UI.Wpf.Services
{
    public class WorkflowGuidanceDialogService : IWorkflowGuidanceDialogService
    {
        private IWorkflowGuidanceDialogListener listener;
        private Window window;

        public void Show(IWorkflowGuidanceDialogListener listener, bool canControlShowNextTime, bool canCreateWorkflow)
        {
            this.listener = listener;
            window = CreateWindow(canControlShowNextTime, canCreateWorkflow);
            window.ShowDialog();
        }

        public IWorkflowGuidanceDialogListener GetListener()
        {
            return listener;
        }

        /// <summary>
        /// Does nothing if Show has not yet created a window.
        /// </summary>
        public void Dismiss()
        {
            if (window != null) { window.Close(); }
        }

        private Window CreateWindow(bool canControlShowNextTime, bool canCreateWorkflow)
        {
            return new WorkflowGuidanceDialogView
            {
                DataContext = new WorkflowGuidanceDialogViewModel(this, canControlShowNextTime, canCreateWorkflow),
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
