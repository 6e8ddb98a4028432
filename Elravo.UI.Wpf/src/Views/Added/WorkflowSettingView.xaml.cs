using System.Windows;
using System.Windows.Controls;
using Elravo.UI.Core.ViewModels.WorkflowHandling;

namespace Elravo.UI.Wpf.Views
{
    public partial class WorkflowSettingView : UserControl
    {
        public WorkflowSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown as its own dialog (not inside the button registration screen), the window asks the view model before
        /// it closes (an unsaved workflow is confirmed).
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window != null && window.Content == this)
            {
                window.Closing -= Window_Closing;
                window.Closing += Window_Closing;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DataContext is WorkflowSettingViewModel viewModel)
            {
                e.Cancel = viewModel.OnClosing();
            }
        }
    }
}
