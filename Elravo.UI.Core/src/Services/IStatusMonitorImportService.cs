/*
 * Contract for the scanner extension office tool flow: confirming and importing it, copying its
 * files and driver information, checking and recording the first import, and looking up driver and
 * device details by model or friendly name. Registration works from either a DeviceContext or an
 * existing DeviceInfoCapability check.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IStatusMonitorImportService
    {
        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）確認ダイアログを表示する
        /// </summary>
        bool ShowImportConfirmUI();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）がシステムにインポートされているか確認する  
        /// </summary>
        bool Import();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）ドライバがインストールされているか確認する
        /// </summary>
        void CheckStatusMonitorDriver();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）ファイルをセットアップフォルダにコピーする
        /// </summary>
        void CopyOfferingFile();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）をインポートいていない場合インポートを行いフォルダへコピーする
        /// </summary>
        bool IsFirstStatusMonitorImport();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）初めのインポート行ったと設定登録を登録する
        /// </summary>
        void SetFirstStatusMonitorRegistry();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）確認ダイアログにクリックされたらClose
        /// </summary>
        void DismissUI();

        /// <summary>
        ///     スキャナー機能拡張（オフィス向けツール）ドライバ情報をコピーする
        /// </summary>
        bool CopyDriverInfo(string driverName);

        /// <summary>
        ///     モデル名をベースにドライバ情報をコピーする
        /// </summary>
        bool CopyDriverInfoByModelName(string modelName);

        /// <summary>
        /// Takes the whole DeviceInfoCapability, unlike the neighbouring checks that take only a
        /// model name.
        /// </summary>
        bool IsRegistered(DeviceInfoCapability deviceInfo);

        bool IsSupportPrintFinishNotice(string modelName);

        /// <summary>
        /// Like the check above it, this is keyed on the model name alone.
        /// </summary>
        bool HasDriver(string modelName);

        (bool net, string ipaddress, string nodeName, string modelname) GetDiscoverConditionByFriendlyName(
            string friendlyName);

        /// <summary>
        /// Besides the device context, it takes a flag telling the implementation whether print
        /// capability was updated; the bool reports the result.
        /// </summary>
        bool Register(DeviceContext devContext, bool printCapabilityUpdated);
    }
}
