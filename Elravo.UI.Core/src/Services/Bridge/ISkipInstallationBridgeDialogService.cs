using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services.Bridge
{
    /// <summary>
    /// スキップインストールブリッジダイアログサービスインターフェース（UI実装用）
    /// SkipインストールブリッジDialogサービス
    /// </summary>
    public interface ISkipInstallationBridgeDialogService
    {
        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        void Dismiss();

        /// <summary>
        /// ダイアログを開く
        /// ダイアログを表示する
        /// </summary>
        void Show(DeviceInfoCapability deviceInfoCapability);

        /// <summary>
        /// アコーディオンのヘッダーに表示するタイトルを取得する
        /// </summary>
        /// <returns>タイトル</returns>
        string GetTitle();
    }
}
