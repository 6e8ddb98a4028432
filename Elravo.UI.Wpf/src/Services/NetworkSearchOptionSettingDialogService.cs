/*
 * Shows the network search option dialog modally and keeps the listener passed to Show. The
 * dialog's view model is given this service and can read the listener back through GetListener.
 * Dismiss closes the window from the latest Show and does nothing before any Show.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class NetworkSearchOptionSettingDialogService : INetworkSearchOptionSettingDialogService
    {
        private INetworkSearchOptionSettingDialogListener listener;

        private Window window;
        
        public void Show(INetworkSearchOptionSettingDialogListener listener)
        {
            this.listener = listener;
            this.window = CreateWindow();
            this.window.DataContext = new NetworkSearchOptionSettingDialogViewModel(this);
            this.window.ShowDialog();
        }
        
        public INetworkSearchOptionSettingDialogListener GetListener()
        {
            return this.listener;
        }

        public void Dismiss()
        {
            this.window?.Close();
        }

        private static Window CreateWindow()
        {
            // The window is owned by the active window, or has no owner when none is active.
            // SingleOrDefault throws if several windows report IsActive.
            return new NetworkSearchOptionSettingDialogView()
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
