/*
 * Opens the button-registration announcement as a dialog. It creates the view controller and
 * attaches a new view model built from this service and the device context. It then wraps them in
 * a dialog controller titled with the application name and shows that window through the base
 * class.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.Views.PushFunctionSetting;
using StringResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    public class ButtonRegistrationSettingAnnounceDialogService : ElravoDialogServiceBase, IButtonRegistrationSettingAnnounceDialogService
    {
        /// <summary>
        /// Holds the view model from the latest Show call; each call replaces the previous one.
        /// </summary>
        private ButtonRegistrationSettingAnnounceDialogViewModel viewModel;

        public void Show(DeviceContext context)
        {
            var viewController = Utils.ViewUtil.CreateViewController<ButtonRegistrationSettingAnnounceDialogViewModel, ButtonRegistrationSettingAnnounceDialogViewController>();
            viewModel = new ButtonRegistrationSettingAnnounceDialogViewModel(this, context);
            viewController.ViewModel = viewModel;
            var dialogController = new ButtonRegistrationSettingAnnounceDialogController(viewController, StringResources.APP_APPLICATION_NAME);
            Show(dialogController.Window, true);
        }
    }
}
