/*
 * Shows the button-registration dialog for one device. Show resolves the push-function wizard
 * service from the MvvmCross container and builds the view controller and its view model from this
 * service, that wizard service and the context. It then opens the window through the base class.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.Views.PushFunctionSetting;
using StringResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    public class ButtonRegistrationViewDialogService : ElravoDialogServiceBase, IButtonRegistrationViewDialogService
    {
        public override void Dismiss()
        {
            base.Dismiss();
        }

        public void Show(DeviceContext context)
        {
            var serivice = MvvmCross.Mvx.IoCProvider.Resolve<IPushFunctionSettingWizardService>();
            var viewController = Utils.ViewUtil.CreateViewController<ButtonRegistrationViewModel, ButtonRegistrationViewController>();
            var viewModel = new ButtonRegistrationViewModel(this, serivice, context);
            viewController.ViewModel = viewModel;
            // The title fills the format string with the device's short name. That name comes from
            // wrapping the context's device info in a display object backed by the resolved
            // display-name service.
            var title = string.Format(StringResources.DEV_SCAN_KEY_SETTING_DIALOG_TITLE,
                new DeviceInfoDisplayObject(MvvmCross.Mvx.IoCProvider.Resolve<IDisplayNameService>()) {DeviceInfo = context.DeviceInfoCapability}.ShortDeviceName);
            var dialogController = new ButtonRegistrationViewDialogController(viewController, title);
            Show(dialogController.Window, true);
        }
    }
}
