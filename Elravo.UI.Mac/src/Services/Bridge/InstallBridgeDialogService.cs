/*
 * Opens the dialog that asks the user to install an extra app, and supplies that dialog's guidance
 * text. Show builds the view controller, attaches a new view model that receives this service and
 * the device capability, wraps it in a dialog titled with the application name, and passes that
 * window to the base class's Show.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Bridge;
using Elravo.UI.Core.ViewModels.Bridge;

namespace Elravo.UI.Mac.Services.Bridge
{
    public class InstallBridgeDialogService : ElravoDialogServiceBase, IInstallBridgeDialogService
    {
        public string GetGuidanceMessage()
        {
            // The package name fills the message template's first placeholder.
            return string.Format(Resources.PCL.OEM.Strings.Resources.HOU_NEED_ADDITIONAL_APP_MESSAGE2, Resources.PCL.OEM.Strings.Resources.APP_FULLPACKAGE_NAME);
        }

        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            var vc = ViewUtil.CreateViewController<InstallBridgeDialogViewModel, InstallBridgeDialogViewController>();
            var viewModel = new InstallBridgeDialogViewModel(this, deviceInfoCapability);
            vc.ViewModel = viewModel;

            var dlg = new InstallBridgeDialogController(vc, Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NAME);
            Show(dlg.Window, true);
        }
    }
}
