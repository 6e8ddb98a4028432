using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Every lookup is keyed by model name, except ShouldDisableTwoinoneScanForPushScan, which
    /// takes the whole DeviceInfoCapability.
    /// </summary>
    public interface IDeviceTableService
    {
        bool Supports(string modelName);

        /// <summary>
        /// チェックUSB状態を実行可能し
        /// </summary>
        bool SupportsGetUSBStatus(string modelName);

        /// <summary>
        /// プッシュスキャンをサポート
        /// </summary>
        bool SupportsPushScan(string modelName);

        /// <summary>
        /// キャリアシートが押せるか
        /// </summary>
        bool ShouldDisableCarrieSheetMode(string modelname);

        /// <summary>
        /// 連続ボタンが押せるか
        /// </summary>
        bool ShouldDisableContinuousScan(string modelname);

        /// <summary>
        /// コピーに対するEmbossedCard非対応を表示
        /// </summary>
        bool ShouldDisplayEmbossedCardMessage(string modelName);

        /// <summary>
        /// 一部の機種での特定のワークフローで「両面→外向き」が選択不可
        /// 後段で縮刷を行う際にサイズが崩れてしまうために無効
        /// </summary>
        bool ShouldDisableTwoinoneScanForPushScan(DeviceInfoCapability deviceInfoCapability);

        bool SupportsA3AutoDuplexPrint(string modelName);

        /// <summary>
        /// LetterとLegalを混載できない機種を判定する
        /// </summary>
        bool ShouldDisableLetterLegalMixMode(string modelName);

        /// <summary>
        /// ADS4か
        /// </summary>
        bool IsADS4(string modelName);

        /// <summary>
        /// CDS3か?
        /// </summary>
        bool IsCds3(string modelName);

        /// <summary>
        /// CDS2か?
        /// </summary>
        bool IsCDS2(string modelName);
      

        /// <summary>
        /// キャリアシートと特定の機能の同時設定が無効かどうか
        /// </summary>
        bool ShouldExclusiveCarrierSheetAndSpecifiedFucntion(string modelName);

        /// <summary>
        /// A5 and half-letter print visibility come from separate checks, so each size has to be
        /// decided on its own.
        /// </summary>
        bool ShouldShowA5Print(string modelName);

        /// <summary>
        /// ハーフレター印刷のサポートを判断する
        /// </summary>
        bool ShouldShowHalfLetterPrint(string modelName);

        bool IsSupportPowerDelivery(string modelName);

        bool SupportsMonitoring(string modelName);

        /// <summary>
        /// Each Is_ check below returns a bool for one model name. The group names are used as they
        /// stand.
        /// </summary>
        bool Is_FCL_FS(string modelName);

        bool Is_ELLe_Pro(string modelName);

        bool Is_ADS4_Middle(string modelName);

        bool Is_ADS4_High(string modelName);

        bool Is_BHS21_Mono(string modelName);
        /// <summary>Models whose driver support for IPS is refused (the Mac table holds the list); none by default.</summary>
        bool IsInBlackList(string modelName) => false;
        /// <summary>Models that cannot take PJL (the Mac table holds the list); none by default.</summary>
        bool IsNotSupportSendPjl(string modelName) => false;
    }
}
