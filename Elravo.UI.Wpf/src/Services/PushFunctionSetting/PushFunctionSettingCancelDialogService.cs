/*
 * Opens the push-function cancel dialog as a modal window over the main window and returns its
 * view model's Result after the window closes. Every Show creates a new window. Dismiss closes the
 * latest one, and does nothing before the first Show.
 */
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.Views.PushFunctionSetting;
using System.Windows;

namespace Elravo.UI.Wpf.Services.PushFunctionSetting
{
    public class PushFunctionSettingCancelDialogService : IPushFunctionSettingCancelDialogService
    {
        private PushFunctionSettingCancelDialogView window;

        public void Dismiss()
        {
            window?.Close();
        }

        public bool Show()
        {
            window = new PushFunctionSettingCancelDialogView();
            var viewModel = new PushFunctionSettingCancelDialogViewModel(this);
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = viewModel;
            window.ShowInTaskbar = false;
            window.Owner = Application.Current.MainWindow;
            window.ShowDialog();

            return viewModel.Result;
        }
    }
}
