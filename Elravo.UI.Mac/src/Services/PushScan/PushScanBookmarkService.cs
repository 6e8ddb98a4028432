using System.Collections.Generic;
using Foundation;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// PushScanで使用するブックマークデータの管理サービス
    /// </summary>
    public static class PushScanBookmarkService
    {
        /// <summary>
        /// ブックマークデータのキー
        /// </summary>
        public enum PushScanBookmarkKey
        {
            /// <summary>
            /// ファイル
            /// </summary>
            File,
        }

        /// <summary>
        /// キーの種類に応じたキー
        /// </summary>
        static readonly string Key_PushScanForFile = "PushScanForFile";

        /// <summary>
        /// キーの種類に応じたデータ保存用キー
        /// </summary>
        static Dictionary<PushScanBookmarkKey, string> keyTypeDic
            = new Dictionary<PushScanBookmarkKey, string>()
            {
                {
                    PushScanBookmarkKey.File,
                    Key_PushScanForFile
                },
            };

        /// <summary>
        /// 保存_設定ファイルの宛先種類との変換表
        /// </summary>
        public static Dictionary<PushScanSettingInfo.Types.ScanKeyType, PushScanBookmarkKey>
            ScanKeyTypeDic = new Dictionary<PushScanSettingInfo.Types.ScanKeyType, PushScanBookmarkKey>()
        {
            {
                PushScanSettingInfo.Types.ScanKeyType.FILE,
                PushScanBookmarkKey.File
            },
        };

        /// <summary>
        /// 指定キーでループマネージャを作成し、パスを保存
        /// ブックマークの作成・復元がクライアント毎に必要なため、これを使用して下さい
        /// </summary>
        /// <returns>保存の結果</returns>
        /// <param name="keyType">キーの種類</param>
        /// <param name="deviceInfo">カスタマーブリッジ情報</param>
        /// <param name="url">保存するパスのURL</param>
        public static BookmarkError SaveUrl(PushScanBookmarkKey keyType, DeviceInfoCapability deviceInfo, NSUrl url)
        {
            string key = GetKey(keyType, deviceInfo);
            if (key != null)
            {
                return SaveUrl(key, url);
            }
            // Reached when no key could be built, for example because deviceInfo is null or the
            // key type is missing from keyTypeDic.
            return BookmarkError.Save;
        }

        /// <summary>
        /// ScanKeyTypeから該当キーで保存を行います
        /// </summary>
        /// <returns>保存結果</returns>
        /// <param name="scanKeyType">Scan key type.</param>
        /// <param name="deviceInfo">Device info.</param>
        /// <param name="url">URL.</param>
        public static BookmarkError SaveUrl(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo, NSUrl url)
        {
            // Only ScanKeyType.FILE is mapped. Any other type yields null here and fails the
            // same way as a missing key.
            var keyType = GetKeyType(scanKeyType);
            if (keyType != null)
            {
                return SaveUrl(keyType.Value, deviceInfo, url);
            }
            return BookmarkError.Save;
        }

        /// <summary>
        /// 指定の区分でブックマークからパスを復帰
        /// </summary>
        /// <returns>復帰したパスのURL</returns>
        /// <param name="keyType">キーの種類</param>
        /// <param name="deviceInfo">カスタマーブリッジ情報</param>
        public static NSUrl LoadUrlWithValidation(PushScanBookmarkKey keyType, DeviceInfoCapability deviceInfo)
        {
            string key = GetKey(keyType, deviceInfo);
            if (key != null)
            {
                // A null result means no URL came back for this device's key.
                return LoadUrlWithValidation(key);
            }
            return null;
        }

        /// <summary>
        /// ScanKeyTypeから該当キーでパスを復帰します
        /// </summary>
        /// <returns>result</returns>
        /// <param name="scanKeyType">区分Type</param>
        /// <param name="deviceInfo">カスタマーブリッジ情報</param>
        public static NSUrl LoadUrlWithValidation(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo)
        {
            var keyType = GetKeyType(scanKeyType);
            if (keyType != null)
            {
                return LoadUrlWithValidation(keyType.Value, deviceInfo);
            }
            return null;
        }

        /// <summary>
        /// 指定の区分で設定済みのデータを削除
        /// </summary>
        /// <param name="keyType">キーの種類</param>
        /// <param name="deviceInfo">デバイス情報</param>
        public static void RemoveUrl(PushScanBookmarkKey keyType, DeviceInfoCapability deviceInfo)
        {
            string key = GetKey(keyType, deviceInfo);
            if (key != null)
            {
                RemoveUrl(key);
            }
        }

        /// <summary>
        /// ScanKeyTypeから該当キーで設定済みのデータを削除
        /// </summary>
        /// <param name="scanKeyType">区分Type</param>
        /// <param name="deviceInfo">デバイス情報</param>
        public static void RemoveUrl(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo)
        {
            var keyType = GetKeyType(scanKeyType);
            if (keyType != null)
            {
                RemoveUrl(keyType.Value, deviceInfo);
            }
        }

        /// <summary>
        /// キーの種類に応じたデータ保存用キーを取得
        /// </summary>
        /// <param name="keyType">キーの種類</param>
        /// <param name="deviceInfo">カスタマーブリッジ情報</param>
        /// <returns>データ保存用キー 取得失敗の場合 null</returns>
        public static string GetKey(PushScanBookmarkKey keyType, DeviceInfoCapability deviceInfo)
        {
            // Without device info no per-device key can be built. Callers then return
            // BookmarkError.Save, load null, or skip the removal.
            if (deviceInfo == null)
            {
                return null;
            }

            if (keyTypeDic.TryGetValue(keyType, out string baseKey))
            {
                return GetEachDeviceKey(baseKey, deviceInfo);
            }
            return null;
        }

        /// <summary>
        /// 指定キーでループマネージャを作成し、パスを保存
        /// </summary>
        /// <returns>保存の結果</returns>
        /// <param name="key">対象キー</param>
        /// <param name="url">保存するパスのURL</param>
        static BookmarkError SaveUrl(string key, NSUrl url)
        {
            // The string-key overloads are private, so every stored key passes through GetKey and
            // carries the device suffix.
            return BookmarkService.GetInstance().SaveUrl(key, url);
        }

        /// <summary>
        /// 指定キーでブックマークからパスを復帰
        /// </summary>
        /// <returns>復帰したパスのURL</returns>
        /// <param name="key">対象キー</param>
        static NSUrl LoadUrlWithValidation(string key)
        {
            return BookmarkService.GetInstance().LoadUrlWithValidation(key);
        }

        /// <summary>
        /// 指定キーのパスのデータを削除
        /// </summary>
        /// <param name="key">対象キー</param>
        static void RemoveUrl(string key)
        {
            BookmarkService.GetInstance().RemoveUrl(key);
        }

        /// <summary>
        /// 機器毎に一意のクライアントKey情報を取得する
        /// </summary>
        /// <param name="baseKey">基底となるキー</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>機器毎に一意のクライアントKey情報</returns>
        static string GetEachDeviceKey(string baseKey, DeviceInfoCapability deviceInfo)
        {
            // Keys are per device. Base key "PushScanForFile" and UniqueId "X1" give
            // "PushScanForFile_X1", so each device keeps its own save-folder bookmark.
            return baseKey + "_" + deviceInfo.UniqueId;
        }

        /// <summary>
        /// 保存_設定ファイルの宛先種類からKeyタイプを取得します。
        /// </summary>
        /// <returns>Keyタイプ（マッピングが見つからない場合はnull)</returns>
        /// <param name="scanKeyType">スキャンキータイプ</param>
        static PushScanBookmarkKey? GetKeyType(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            // Unmapped scan key types return null instead of throwing KeyNotFoundException.
            if (ScanKeyTypeDic.ContainsKey(scanKeyType))
            {
                return ScanKeyTypeDic[scanKeyType];
            }
            return null;
        }
    }
}
