/*
 * Shows the push function announcement dialog for a device and reports what the user chose. Show
 * builds the view controller and its view model, opens the dialog window through the base Show,
 * and then returns the view model's Result. Dismiss closes the window only when that view model
 * agrees, so Show must run before Dismiss.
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
    /// プッシュ機能アラート画面の表示管理クラス
    /// </summary>
    public class PushFunctionSettingAnnounceDialogService : ElravoDialogServiceBase, IPushFunctionSettingAnnounceDialogService
    {
        PushFunctionSettingAnnounceDialogViewModel viewModel;

        /// <inheritdoc/>
        public override void Dismiss()
        {
            // Closing is vetoed while the view model reports it cannot close; the window then
            // stays open and nothing else happens.
            if (viewModel.CanClose())
            {
                base.Dismiss();
            }
        }

        /// <summary>
        /// アラート画面表示
        /// </summary>
        /// <param name="context">デバイスコンテキスト</param>
        /// <param name="needCancelCheck">キャンセル確認処理実施有無</param>
        /// <returns>閉じるボタンが押されたかどうか</returns>
        public bool Show(DeviceContext context, bool needCancelCheck = true, bool isButtonRegistration = false)
        {
            var vc = ViewUtil.CreateViewController<PushFunctionSettingAnnounceDialogViewModel, PushFunctionSettingAnnounceDialogViewController>();

            // The view model receives this service so it can call back into Dismiss; the two flags
            // are passed through unchanged.
            viewModel = new PushFunctionSettingAnnounceDialogViewModel(this, context, needCancelCheck, isButtonRegistration);
            vc.ViewModel = viewModel;

            var dialog = new PushFunctionSettingAnnounceDialogController(vc, Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NAME);

            Show(dialog.Window, true);

            // The result is read only after the base Show call returns.
            return viewModel.Result;
        }
    }
}
