using System.Windows;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Shows the selected device's information dialog. It carries a one-shot flag for a selection
    /// made while the dialog was not open.
    /// </summary>
    public class SelectDeviceInformationDialogService : ISelectDeviceInformationDialogService
    {

        private SelectDeviceInformationDialogView window;

        /// <summary>
        /// When the selection of the device is made in the event of dialog not Open.
        /// </summary>
        private bool autoDeviceSelected;

        /// <summary>
        /// Show Device information dialog.
        /// </summary>
        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            window = new SelectDeviceInformationDialogView();
            
            // The flag is read once, when the view model is built. Later changes do not reach an
            // open dialog.
            SelectDeviceInformationDialogViewModel selectDeviceInformationDialogVm =
                new SelectDeviceInformationDialogViewModel(deviceInfoCapability, this);

            window.DataContext = selectDeviceInformationDialogVm;
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowInTaskbar = false;
            window.ShowDialog();

            // Reset after the modal dialog closes. The next Show starts with false unless
            // AutoDeviceSelected(true) is called again.
            autoDeviceSelected = false;
        }

        /// <summary>
        /// Dismiss Device information dialog.
        /// </summary>
        public void Dismiss()
        {
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>
        /// When the selection of the device is made in the event of dialog not Open.
        /// </summary>
        /// <param name="autoDeviceSelected">Whether device selection is performed by other factors while not open dialog.</param>
        public void AutoDeviceSelected(bool autoDeviceSelected)
        {
            // Takes effect at the next Show, not on a dialog that is already open.
            this.autoDeviceSelected = autoDeviceSelected;
        }
    }
}
