/*
 * Shows the BOC log setting error dialog for a device capability and closes it, running both steps
 * on the main thread. The public windowController field acts as a guard: once it is set, later
 * Show calls return without opening a second window. Nothing in this class resets
 * windowController, so the guard stays in place after Dismiss.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.BOCLog;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    public class BOCLogSettingErrorMessageDialogService : ElravoDialogServiceBase, IBOCLogSettingErrorMessageDialogService
    {
        public BOCLogDialogController windowController;
        public void Show(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            InvokeOnMainThread(() =>
            {
                // The check and the assignment below both run inside the same main-thread block,
                // so two Show calls queued close together cannot both get past it.
                if (windowController != null) { return; }

                var viewController = ViewUtil.CreateViewController<BOCLogSettingErrorMessageDialogViewModel, BOCLogSettingErrorMessageDialogController>();
                viewController.ViewModel = new BOCLogSettingErrorMessageDialogViewModel(this, deviceInfoCapability);
                windowController = new BOCLogDialogController(viewController, Resources.APP_APPLICATION_NAME);
                Show(windowController.Window);
            });
        }

        public override void Dismiss()
        {
            InvokeOnMainThread(() =>
            {
                base.Dismiss();
            });
        }
    }
}
