/*
 * Opens an option-setting dialog modally. Show wraps the content view model in a dialog view model
 * that holds this service and blocks in ShowDialog, and Dismiss closes the window Show last
 * stored.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Wpf.Views.OptionSettingDialog;

namespace Elravo.UI.Wpf.Services
{
    public class OptionSettingDialogService : IOptionSettingDialogService
    {
        private Window window;

        public void Show(OptionSettingViewModelBase contentViewModel)
        {
            window = CreateWindow();
            window.DataContext = new OptionSettingDialogViewModel(this, contentViewModel);
            window.ShowDialog();
        }

        public void Dismiss()
        {
            window?.Close();
        }


        private static Window CreateWindow()
        {
            // Owner is the window that is active right now, or null when none is. SingleOrDefault
            // throws if more than one window reports IsActive.
            return new OptionSettingDialogView
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
