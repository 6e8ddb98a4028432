/*
 * Shows the dialog for skipping the bridge installation modally over the active window. Show
 * creates the view, binds a SkipInstallationBridgeDialogViewModel that is given this service, and
 * blocks in ShowDialog until the window closes. The view model can read GetTitle and call Dismiss
 * through that reference.
 */
using MvvmCross.Platform;

using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.Bridge;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Wpf.Views;
using Elravo.UI.Wpf.Views.Bridge;

using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Services.Bridge
{
    public class SkipInstallationBridgeDialogService : ISkipInstallationBridgeDialogService
    {
        private Window skipInstallationBridgeDialog;

        public void Dismiss()
        {
            if (skipInstallationBridgeDialog != null)
            {
                skipInstallationBridgeDialog.Close();
                // The reference is cleared after closing, so a repeated Dismiss, or one with no
                // earlier Show, is a no-op.
                skipInstallationBridgeDialog = null;
            }
        }

        public string GetTitle()
        {
            return string.Format(Properties.Resources.HOU_SKIP_ADDITIONAL_APP_TITLE, Properties.Resources.APP_FULLPACKAGE_NAME);
        }

        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            skipInstallationBridgeDialog = CreateWindow();
            skipInstallationBridgeDialog.DataContext = new SkipInstallationBridgeDialogViewModel(this, deviceInfoCapability);
            skipInstallationBridgeDialog.ShowDialog();
        }

        private Window CreateWindow()
        {
            // Owner is the one active application window, or null when none is active.
            // SingleOrDefault throws if more than one window reports IsActive.
            return new SkipInstallationBridgeDialogView()
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
        }
    }
}
