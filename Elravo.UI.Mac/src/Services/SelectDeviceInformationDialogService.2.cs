/*
 * Shows a dialog with information about one device, bound to a view model built from the given
 * DeviceInfoCapability and this service.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using ControllerBase = Elravo.UI.Mac.Views.Base.ElravoViewControllerBase;

namespace Elravo.UI.Mac.Services
{
    public class SelectDeviceInformationDialogService : ElravoDialogServiceBase, ISelectDeviceInformationDialogService
    {
        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            var controller = ViewUtil.CreateViewController<SelectDeviceInformationDialogViewModel, SelectDeviceInformationDialogViewController>();
            controller.ViewModel = new SelectDeviceInformationDialogViewModel(deviceInfoCapability, this);

            // The window title comes from the shared string resources, not from the view model.
            var dialog = new SelectDeviceInformationDialogController( controller, Strings.DEV_SELECT_DEVICE_WINDOWTITLE);

            base.Show(dialog.Window, true);
        }
    }
}
