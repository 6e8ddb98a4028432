using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.ViewModels.PushFunctionSetting;

using MvxPushFunctionSettingWizardService = Elravo.UI.Mac.Services.PushFunctionSetting.PushFunctionSettingWizardService;

namespace Elravo.UI.Mac.Views.PushFunctionSetting;

/// <summary>
/// ボタン登録用 ViewModel の作成をするクラスです
/// </summary>
public class ButtonRegistrationViewModelService : IButtonRegistrationViewModelService
{
    /// <summary>
    /// 「かんたん新規登録画面」ViewModel を作成します
    /// </summary>
    /// <param name="context">ターゲットデバイスヘッダ</param>
    /// <param name="service">PushScanSettingWizard に使われるサービス</param>
    /// <returns>設定画面遷移へナビゲートする ViewModel</returns>
    public PushFunctionWizardPageBase GetGuidanceViewModel(DeviceContext context, IPushFunctionSettingWizardService service) =>
            new ButtonRegistrationGuidanceDialogViewModel((MvxPushFunctionSettingWizardService)service, context);

    /// <summary>
    /// EWS用 「かんたん新規登録画面」ViewModel を作成します
    /// </summary>
    /// <param name="context">ターゲットデバイスヘッダ</param>
    /// <param name="service">PushScanSettingWizard に使われるサービス</param>
    /// <returns>設定画面遷移へナビゲートする ViewModel</returns>
    public PushFunctionWizardPageBase GetEWSGuidanceViewModel(DeviceContext context, IPushFunctionSettingWizardService service) =>
            new ButtonRegistrationEWSGuidanceDialogViewModel((MvxPushFunctionSettingWizardService)service, context);
}
