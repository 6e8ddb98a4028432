using System.ComponentModel;
using System.Windows;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views
{
    public partial class ButtonRegistrationGuidanceDialogView : Window
    {
        public ButtonRegistrationGuidanceDialogView()
        {
            InitializeComponent();
        }

        /// <summary>However the dialog closes, its view model keeps the "show next time" choice.</summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            (DataContext as ButtonRegistrationGuidanceDialogViewModel)?.ClosingCommand.Execute();
        }
    }
}
