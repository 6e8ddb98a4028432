/*
 * Shows the scan detail setting dialog modally over the main window. Show stores the listener and
 * builds the view model from the device info, the scan capability, the workflow mode and this
 * service. The view model can read the listener back through GetListener and close the dialog with
 * Dismiss.
 */
using System.Windows;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class ScanDetailSettingDialogService : IScanDetailSettingDialogService
    {
        private IScanDetailSettingDialogListener listener;
        private ScanDetailSettingDialogView window;

        public void Show(IScanDetailSettingDialogListener listener, DeviceInfoCapability devInfo, ScanCapability scanCapability, WorkflowMode mode)
        {
            this.listener = listener;
            window = new ScanDetailSettingDialogView();
            window.DataContext = new ScanDetailSettingDialogViewModel(this, devInfo, scanCapability, mode);
            window.Owner = Application.Current.MainWindow;
            window.ShowInTaskbar = false;
            window.ShowDialog();
        }
        public IScanDetailSettingDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            // Requires an earlier Show, since window is assigned only there.
            window.Close();
        }
    }
}
