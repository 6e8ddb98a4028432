/*
 * Shows the printer-driver-required dialog modally, centered on the main window, and keeps the
 * window so Dismiss can close it. The view model receives the device capability, this service and
 * a title resource ID.
 */
using System.Windows;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class PrinterDriverRequiredDialogService : IPrinterDriverRequiredDialogService
    {
        private PrinterDriverRequiredDialogView window;
        private bool autoDeviceSelected = false;
        public void Show(DeviceInfoCapability deviceInfoCapability, string titleResourceID)
        {
            window = new PrinterDriverRequiredDialogView();
            PrinterDriverRequiredDialogViewModel inTargets = new PrinterDriverRequiredDialogViewModel(deviceInfoCapability, (IPrinterDriverRequiredDialogService)this, titleResourceID);
            window.DataContext = inTargets;
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowInTaskbar = false;
            window.ShowDialog();
            // ShowDialog returns only after the dialog closes, so any value passed to
            // AutoDeviceSelected while the dialog was open is cleared here, before the next Show.
            autoDeviceSelected = false;
        }

        public void Dismiss()
        {
            window?.Close();
        }

        public void AutoDeviceSelected(bool autoDeviceSelected)
        {
            this.autoDeviceSelected = autoDeviceSelected;
        }
    }
}
