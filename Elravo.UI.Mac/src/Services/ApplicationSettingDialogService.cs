/*
 * Shows the application settings dialog, which hosts the information view, titled with the display
 * name registered for the information page.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// アプリケーション設定ダイアログのサービスを定義します
    /// </summary>
    public class ApplicationSettingDialogService : ElravoDialogServiceBase, IApplicationSettingDialogService
    {
        /// <summary>
        /// アプリケーション設定ダイアログを表示します
        /// </summary>
        public void Show()
        {
            var dialogViewCtr = ViewUtil.CreateViewController<Core.ViewModels.InformationViewModel, Views.InformationViewController>();
            // Resolved from the MvvmCross container on each call, so the title follows the current
            // display name.
            var displayNameService = MvvmCross.Mvx.IoCProvider.Resolve<IDisplayNameService>();

            var controller = new ApplicationSettingDialogController(dialogViewCtr, displayNameService.Get(Core.Services.Pages.InformationPage));
            //ダイアログを表示
            base.Show(controller.Window, true);
        }
    }
}
