using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Wpf.Views
{
    public partial class SaveFTPActionSettingView : UserControl
    {
        public SaveFTPActionSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog service shows the save-to-FTP action; the FTP server setting that the dialog edits is built on
        /// that action's setting container and file save setting, and closes through the same dialog service.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ServerSetting.DataContext = e.NewValue is SaveFTPActionSettingViewModel action
                ? new FTPServerSettingViewModel(RDI.Resolve<IOpenFTPServerSettingDialogService>(), action.SettingContainer, action.FileSaveSettingViewModel)
                : null;
        }

        private ICommand Command(System.Func<FTPServerSettingViewModel, ICommand> command)
        {
            return ServerSetting.DataContext is FTPServerSettingViewModel viewModel ? command(viewModel) : null;
        }

        // A value that is no number (or out of range) is put back to its default by the view model.
        private void Port_LostFocus(object sender, RoutedEventArgs e)
        {
            var valid = int.TryParse(((TextBox)sender).Text, out var port) && port >= 1 && port <= 65535;
            Command(vm => vm.PortLostFocusCommand)?.Execute(!valid);
        }

        private void ConnectTimeout_LostFocus(object sender, RoutedEventArgs e)
        {
            var valid = int.TryParse(((TextBox)sender).Text, out var seconds) && seconds >= 1;
            Command(vm => vm.ConnectTimeoutLostFocusCommand)?.Execute(!valid);
        }

        private void UploadTimeout_LostFocus(object sender, RoutedEventArgs e)
        {
            var valid = int.TryParse(((TextBox)sender).Text, out var seconds) && seconds >= 1;
            Command(vm => vm.UploadTimeoutLostFocusCommand)?.Execute(!valid);
        }
    }
}
