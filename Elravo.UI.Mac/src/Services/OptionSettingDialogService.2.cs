/*
 * Opens the general option setting dialog. The content view model is both wrapped by the dialog
 * view model and handed directly to the view controller, and the window gets a fixed resource
 * title. Unlike the advanced option dialog service, this one stores no listener.
 */
using Elravo.UI.Api;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.OptionSettingDialog;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    public class OptionSettingDialogService : ElravoDialogServiceBase, IOptionSettingDialogService
    {
        public void Show(OptionSettingViewModelBase contentViewModel)
        {
            var vc = this.CreateViewController<OptionSettingDialogViewModel, OptionSettingDialogViewController>();
            vc.ViewModel = new OptionSettingDialogViewModel(this, contentViewModel);
            vc.SetOptionSettingViewModel(contentViewModel);
            var controller = new OptionSettingDialogController(vc, Resources.APP_SETTING_WINDOWTITLE);
            Show(controller.Window, true);
        }
    }
}
