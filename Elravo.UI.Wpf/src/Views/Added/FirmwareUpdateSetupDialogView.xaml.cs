using System.ComponentModel;
using System.Windows;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views
{
    public partial class FirmwareUpdateSetupDialogView : Window
    {
        public FirmwareUpdateSetupDialogView()
        {
            InitializeComponent();
        }

        /// <summary>A changed, unsaved setup is confirmed by the view model before the dialog closes.</summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (DataContext is FirmwareUpdateSetupDialogViewModel viewModel)
            {
                e.Cancel = viewModel.onClosing();
            }
        }
    }
}
