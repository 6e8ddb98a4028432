/*
 * Opens the advanced scan option dialog. It builds the dialog view model and view controller
 * around the caller's content view model, wraps them in a window controller titled from that view
 * model, and shows the window through the base dialog service.
 */
using Elravo.UI.Api;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    public class AdvancedScanOptionSettingDialogService : ElravoDialogServiceBase, IAdvancedScanOptionSettingDialogService
    {
        /// <summary>
        /// Holds the listener from the latest Show call and stays null until Show first runs;
        /// GetListener returns it.
        /// </summary>
        IAdvancedScanOptionSettingDialogListener listener;

        public void Show(IAdvancedScanOptionSettingDialogListener listener, AdvancedScanOptionSettingViewModelBase contentViewModel)
        {
            this.listener = listener;

            var vc = this.CreateViewController<AdvancedScanOptionSettingDialogViewModel, AdvancedScanOptionSettingDialogViewController>();
            vc.ViewModel = new AdvancedScanOptionSettingDialogViewModel(this, contentViewModel);
            vc.SetOptionSettingViewModel(contentViewModel);
            var controller = new AdvancedScanOptionSettingDialogController(vc, vc.ViewModel.Title);
            base.Show(controller.Window, true);
        }

        public IAdvancedScanOptionSettingDialogListener GetListener()
        {
            return listener;
        }
    }
}
