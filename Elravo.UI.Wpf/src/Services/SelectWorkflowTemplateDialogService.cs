/*
 * Shows the workflow-template picker as a modal dialog centred on the main window and gives its
 * view model this service. The listener and window are kept in fields, so GetListener and Dismiss
 * act on the most recent Show.
 */
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class SelectWorkflowTemplateDialogService : ISelectWorkflowTemplateDialogService
    {
        private ISelectWorkflowTemplateDialogListener listener;
        private Window dialog;

        public void Show(ISelectWorkflowTemplateDialogListener listener)
        {
            this.listener = listener;

            dialog = CreateWindow();
            dialog.DataContext = new SelectWorkflowTemplateDialogViewModel(this);

            // ShowDialog blocks until the window closes.
            dialog.ShowDialog();
        }

        private Window CreateWindow()
        {
            return new SelectWorkflowTemplateDialogView()
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false // For task bar.
            };
        }

        public ISelectWorkflowTemplateDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            if (dialog != null)
            {
                dialog.Close();
            }
        }
    }
}
