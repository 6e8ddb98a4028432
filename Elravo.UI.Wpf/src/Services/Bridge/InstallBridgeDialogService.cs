/*
 * Shows the install-bridge dialog modally over the active window and closes it on request. Show
 * builds the window, binds a new InstallBridgeDialogViewModel that is given this service, and then
 * blocks in ShowDialog. The view model can reach Dismiss and GetGuidanceMessage through that
 * reference.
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
    public class InstallBridgeDialogService : IInstallBridgeDialogService
    {
        /// <summary>
        /// Holds the open dialog, or null when none is open. Dismiss clears it, so a second Dismiss
        /// does nothing.
        /// </summary>
        private Window installBridgeDialog;

        public void Dismiss()
        {
            if (installBridgeDialog != null)
            {
                installBridgeDialog.Close();
                installBridgeDialog = null;
            }
        }

        public string GetGuidanceMessage()
        {
            return string.Format(Properties.Resources.HOU_NEED_ADDITIONAL_APP_MESSAGE2, Properties.Resources.APP_FULLPACKAGE_NAME);
        }

        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            // The field is assigned before ShowDialog blocks, so a Dismiss call made from the view
            // model during the modal loop can find the window.
            installBridgeDialog = CreateWindow();
            installBridgeDialog.DataContext = new InstallBridgeDialogViewModel(this, deviceInfoCapability);
            installBridgeDialog.ShowDialog();
        }

        private Window CreateWindow()
        {
            return new InstallBridgeDialogView()
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
        }
    }
}
