/*
 * Shows the remaining page setting dialog modally, centered on the main window. The view model
 * gets this service and the URL service, so it can close the dialog through Dismiss, which closes
 * the window Show last stored.
 */
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class RemainingPageSettingDialogService : IRemainingPageSettingDialogService
    {
        private Window window;
        public void Show(RemainingPageURLService remainingPageURLService)
        {
            window = CreateWindow();
            window.DataContext = new RemainingPageSettingDialogViewModel(this, remainingPageURLService);
            window.ShowDialog();
        }
        public void Dismiss()
        {
            window?.Close();
        }


        private static Window CreateWindow()
        {
            return new RemainingPageSettingDialogView
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };
        }
    }
}
