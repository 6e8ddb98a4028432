/*
 * Opens the application settings dialog as an app-modal window. It uses an
 * InformationViewController bound to InformationViewModel, titles the window with the display name
 * registered for the ApplicationSetting page, and returns only after the base class's modal run
 * ends.
 */
using AppKit;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;

namespace Elravo.UI.Mac.Services
{
    public class ApplicationSettingDialogService : ElravoDialogServiceBase, IApplicationSettingDialogService
    {
        #region Methods

        public void Show()
        {
            var vc = ViewUtil.CreateViewController<InformationViewModel, InformationViewController>();
            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            var windowController = new ApplicationSettingDialogController(vc, displayNameService.Get(Pages.ApplicationSetting));

            this.Show(windowController.Window);
        }

        #endregion
    }
}
