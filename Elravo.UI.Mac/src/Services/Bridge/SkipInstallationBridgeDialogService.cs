using Elravo.UI.Core.Services.Bridge;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Bridge;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ViewModels.Bridge;

namespace Elravo.UI.Mac.Services.Bridge
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    /// <summary>
    /// Dialog service for the skip-installation bridge dialog. It supplies the dialog's formatted
    /// title and opens the dialog window.
    /// </summary>
    public class SkipInstallationBridgeDialogService : ElravoDialogServiceBase, ISkipInstallationBridgeDialogService
    {
        public string GetTitle()
        {
            // The title resource is a format string that receives the full package name.
            return string.Format(Resources.HOU_SKIP_ADDITIONAL_APP_TITLE, Resources.APP_FULLPACKAGE_NAME);
        }

        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            var controller = ViewUtil.CreateViewController<SkipInstallationBridgeDialogViewModel, SkipInstallationBridgeDialogViewController>();
            // The view model receives this service and the device capability, so the dialog can
            // call back into the service.
            var viewModel = new SkipInstallationBridgeDialogViewModel(this, deviceInfoCapability);
            controller.ViewModel = viewModel;
            var windowController = new SkipInstallationBridgeDialogController(controller, Resources.APP_APPLICATION_NAME);
            // The window controller wraps the view controller under the application name, and the
            // base class's Show displays its window.
            Show(windowController.Window, true);
        }
    }
}
