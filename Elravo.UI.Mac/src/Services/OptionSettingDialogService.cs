/*
 * Opens the app settings dialog around a caller-supplied content view model.
 */
using Elravo.UI.Core.Services;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Views.OptionSettingDialog;

namespace Elravo.UI.Mac.Services
{
    public class OptionSettingDialogService : ElravoDialogServiceBase, IOptionSettingDialogService
    {
        public void Show(OptionSettingViewModelBase contentViewModel)
        {
            // The content view model goes both to the dialog view model and to the view
            // controller. The window takes the app settings title resource before the base Show is
            // called with true.
            var dialog = ViewUtil.CreateViewController<OptionSettingDialogViewModel, OptionSettingDialogViewController>();
            dialog.ViewModel = new OptionSettingDialogViewModel(this, contentViewModel);
            dialog.SetOptionSettingViewModel(contentViewModel);

            var controller = new OptionSettingDialogController(dialog, Strings.APP_SETTING_WINDOWTITLE);
            Show(controller.Window, true);
        }
    }
}
