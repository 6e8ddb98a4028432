/*
 * Opens the push workflow setting dialog for a device as a blocking modal window, with a new view
 * model bound to this service and the device.
 */
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services
{
    public class PushWorkflowSettingDialogService : ElravoDialogServiceBase, IPushWorkflowSettingDialogService
    {
        public void Show(DeviceContext deviceContext)
        {
            var controller = ViewUtil.CreateViewController<PushWorkflowSettingDialogViewModel, PushWorkflowSettingDialogViewController>();
            controller.ViewModel = new PushWorkflowSettingDialogViewModel(this, deviceContext);

            PushWorkflowSettingDialogController dialogController = new PushWorkflowSettingDialogController(controller, Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE);
            NSWindow window = dialogController.Window;
            // A new window is built on every call. It uses the default releasedWhenClosed of true,
            // so it is released when closed.
            Show(window);
        }
    }
}
