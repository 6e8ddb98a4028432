/*
 * Opens the remaining-page setting dialog as a blocking modal window, with a view model bound to
 * this service and the given URL service.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services
{
    public class RemainingPageSettingDialogService : ElravoDialogServiceBase, IRemainingPageSettingDialogService
    {
        public void Show(RemainingPageURLService remainingPageURLService)
        {
            var controller = ViewUtil.CreateViewController<RemainingPageSettingDialogViewModel, RemainingPageSettingDialogViewController>();
            controller.ViewModel = new RemainingPageSettingDialogViewModel(this, remainingPageURLService);

            RemainingPageSettingDialogController dialogController = new RemainingPageSettingDialogController(controller, Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_REMPAGE_WINDOWTITLE);

            // Each call builds a new window, which is released when it closes.
            Show(dialogController.Window);
        }
    }
}
