using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services.Bridge
{
    /// <summary>
    /// インストールブリッジダイアログサービスインターフェース。
    /// UI層実装用。
    /// Installブリッジダイアログサービス
    /// </summary>
    public interface IInstallBridgeDialogService
    {

        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        void Dismiss();

        /// <summary>
        /// ダイアルグを開きます。
        /// </summary>
        void Show(DeviceInfoCapability deviceInfoCapability);

        /// <summary>
        /// ガイダンスメッセージに表示する文言を取得する。
        /// </summary>
        string GetGuidanceMessage();
    }
}
