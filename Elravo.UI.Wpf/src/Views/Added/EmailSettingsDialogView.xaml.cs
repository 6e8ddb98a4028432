using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views
{
    public partial class EmailSettingsDialogView : Window
    {
        public EmailSettingsDialogView()
        {
            InitializeComponent();
        }

        /// <summary>A port that is no port number (empty, not a number, out of range) is put back by the view model.</summary>
        private void Port_LostFocus(object sender, RoutedEventArgs e)
        {
            var text = ((TextBox)sender).Text;
            var shouldReset = !int.TryParse(text, out var port) || port < 1 || port > 65535;
            ((ICommand)(DataContext as EmailSettingsDialogViewModel)?.PortLostFocusCommand)?.Execute(shouldReset);
        }
    }
}
