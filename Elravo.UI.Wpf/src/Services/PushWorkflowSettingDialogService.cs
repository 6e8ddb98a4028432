/*
 * Shows the push workflow setting dialog modally, centered on the main window. CreateWindow builds
 * the view with a view model given this service and the device context. Show keeps the window so
 * the view model can close it through Dismiss.
 */
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class PushWorkflowSettingDialogService : IPushWorkflowSettingDialogService
    {
        private Window window;
        public void Dismiss()
        {
            window?.Close();
        }

        public void Show(DeviceContext deviceContext)
        {
            window = CreateWindow(deviceContext);
            window.ShowDialog();
        }

        private Window CreateWindow(DeviceContext deviceContext)
        {
            return new PushWorkflowSettingDialogView
            {
                DataContext = new PushWorkflowSettingDialogViewModel(this, deviceContext),
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
        }
    }
}
