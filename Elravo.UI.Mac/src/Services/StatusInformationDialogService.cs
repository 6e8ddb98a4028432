/*
 * Shows the device status dialog. Show builds the view controller through ViewUtil and gives it a
 * view model made from the status display object and this service. It wraps that in a controller
 * titled from the localized machine-setting string and hands the window to the base Show.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services {
    public class StatusInformationDialogService : ElravoDialogServiceBase, IStatusInformationDialogService {
        public void Show(DeviceStatusDisplayObject deviceStatusDisplayObject) {
            var contentViewController = ViewUtil
                .CreateViewController<StatusInformationDialogViewModel,
                    StatusInformationDialogViewController>();

            contentViewController.ViewModel =
                new StatusInformationDialogViewModel(deviceStatusDisplayObject, this);

            var controller =
                new StatusInformationDialogController(contentViewController,
                    Resources.PCL.OEM.Strings.Resources.DEV_MACHINE_SETTING_WINDOWTITLE2);

            Show(controller.Window, true);
        }
    }
}
