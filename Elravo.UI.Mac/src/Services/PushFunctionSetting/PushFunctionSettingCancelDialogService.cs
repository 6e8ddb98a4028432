/*
 * Shows the confirmation dialog for cancelling the push function setting and reports the user's
 * answer. A new view model that receives this service is attached to the view controller, the
 * dialog titled with the application name is passed to the base class's Show, and the view model's
 * Result is then returned to the caller.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.PushFunctionSetting;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    /// <summary>
    /// プッシュ機能キャンセル確認画面の表示管理クラス
    /// </summary>
    public class PushFunctionSettingCancelDialogService : ElravoDialogServiceBase, IPushFunctionSettingCancelDialogService
    {
        /// <summary>
        /// プッシュ機能設定キャンセル確認画面表示
        /// </summary>
        /// <returns>はいボタンが押されたかどうか</returns>
        public bool Show()
        {
            var vc = ViewUtil.CreateViewController<PushFunctionSettingCancelDialogViewModel, PushFunctionSettingCancelDialogViewController>();
            var viewModel = new PushFunctionSettingCancelDialogViewModel(this);
            vc.ViewModel = viewModel;

            var dialog = new PushFunctionSettingCancelDialogController(vc, Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NAME);
            Show(dialog.Window, true);

            return viewModel.Result;
        }
    }
}
