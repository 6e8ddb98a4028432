/*
 * Opens the all-settings advanced scan dialog. Its view model is built from the device's display
 * capabilities, the current settings and the default settings, and the window takes its title from
 * a string resource.
 */
using Elravo.UI.Api;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    public class AdvancedScanSettingDialogService : ElravoDialogServiceBase, IAdvancedScanSettingDialogService
    {
        /// <summary>
        /// Replaced on each Show call; GetListener returns null before the first one.
        /// </summary>
        IAdvancedScanSettingDialogListener listener;

        public IAdvancedScanSettingDialogListener GetListener()
        {
            return listener;
        }

        public void Show(IAdvancedScanSettingDialogListener listener, UIScanDisplayCapability capabilities, UIScanDisplaySetting currentSettings, UIScanDisplaySetting defaultUISetting)
        {
            this.listener = listener;
            var vc = this.CreateViewController<AdvancedScanSettingViewModel, AdvancedScanSettingDialogViewController>();
            vc.ViewModel = new AdvancedScanSettingViewModel(this, capabilities, currentSettings, defaultUISetting);

            var controller = new AdvancedScanSettingDialogController(vc, Resources.APP_ALLSETTING_WINDOWTITLE);
            Show(controller.Window, true);
        }
    }
}
