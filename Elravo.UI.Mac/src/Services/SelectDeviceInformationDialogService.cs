/*
 * Shows the device-information selection dialog for one device capability. Show creates the view
 * controller through ViewUtil and gives it a view model built from the capability and this
 * service. It then wraps the controller in a dialog controller titled from the localized resources
 * and hands that window to the base Show.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services {
    public class SelectDeviceInformationDialogService : ElravoDialogServiceBase,
        ISelectDeviceInformationDialogService {
        private bool autoDeviceSelected;

        public void AutoDeviceSelected(bool autoDeviceSelected) {
            this.autoDeviceSelected = autoDeviceSelected;
        }

        public void Show(DeviceInfoCapability deviceInfoCapability) {
            var contentViewController = Utils.ViewUtil
                .CreateViewController<SelectDeviceInformationDialogViewModel,
                    SelectDeviceInformationDialogViewController>();
            contentViewController.ViewModel = new SelectDeviceInformationDialogViewModel(deviceInfoCapability, this);
            var controller =
                new SelectDeviceInformationDialogController(contentViewController,
                    Resources.PCL.OEM.Strings.Resources.DEV_SELECT_DEVICE_WINDOWTITLE);

            Show(controller.Window, true);
            // Cleared after the base Show returns, so a true set through AutoDeviceSelected does
            // not carry over to the next Show.
            autoDeviceSelected = false;
        }
    }
}
