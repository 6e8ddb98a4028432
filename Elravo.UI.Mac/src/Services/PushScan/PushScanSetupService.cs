/*
 * Registers and removes this Mac as a push-scan target for a device. Setup stores the device with
 * a display name of at most 15 UTF-8 bytes. Unregister deletes the stored push-scan, EWS and
 * bookmark entries. Both then send a USB or network update event to the server. The default
 * display name is generated once, kept in its own plist and cached in a static field. Neither
 * operation configures the device itself, so both always report success.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Foundation;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Device;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Services.PushFunctionSetting;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// PUSH スキャン設定クラス
    /// サーバーにスキャンキー設定情報を発行する。
    /// </summary>
    public class PushScanSetupService : IPushScanSetup
    {
        /// <summary>
        /// 表示名の文字数当たりのバイト数制限
        /// UTF8 で最大15バイトの事。
        /// </summary>
        public static readonly int limitByteCount = 15;
        /// <summary>
        /// Prefix of every generated name, and the whole fallback name when the plist cannot be
        /// used.
        /// </summary>
        private static readonly string prefixOfPCName = "Mac";
        /// <summary>
        /// Cached after the first successful load or generation; only a null or empty value
        /// triggers another attempt.
        /// </summary>
        private static string defaultDisplayPCName;
        /// <summary>
        /// Number of GUID hex digits kept after the prefix and a space.
        /// </summary>
        private const int PostStringLength = 6;

        public static string DefaultDisplayPCName
        {
            get
            {
                if(string.IsNullOrEmpty(defaultDisplayPCName))
                {
                    try
                    {
                        var plistService = new DefaultPCNamePlistService();
                        var loaded = plistService.Load();
                        if(string.IsNullOrEmpty(loaded))
                        {
                            // A GUID in "N" form is 32 uppercase hex digits; the first 15 - 3 = 12
                            // are taken and then cut to 6, so a name is "Mac " plus 6 hex digits,
                            // 10 bytes in all and within the 15-byte limit.
                            var sub = Guid.NewGuid().ToString("N").ToUpperInvariant().Substring(0, limitByteCount - prefixOfPCName.Length);
                            defaultDisplayPCName = prefixOfPCName + " " + sub.Substring(0, PostStringLength);
                            // Saved so that later launches reuse the same name.
                            plistService.Save(defaultDisplayPCName);
                        }
                        else
                        {
                            defaultDisplayPCName = loaded;
                        }
                    }
                    catch
                    {
                        // Any failure while loading, generating or saving yields just "Mac", since
                        // Math.Min(15, 3) keeps the whole prefix.
                        defaultDisplayPCName = prefixOfPCName.Substring(0, Math.Min(limitByteCount, prefixOfPCName.Length));
                    }                    
                }
                return defaultDisplayPCName;
            }
        }
        
        private class DefaultPCNamePlistService : PlistServiceBase
        {
            /// <summary>
            /// Key of the single entry that holds the name in the plist.
            /// </summary>
            private static NSString IDDefaultPCName => new NSString("kDefaultPCName");
            
            protected override String PlistName => "DefaultPCNamePlistService.plist";
            
            internal void Save(string defaultPCName)
            {
                using (var builder = new NSMutableDictionary())
                {
                    builder[IDDefaultPCName] = new NSString(defaultPCName);
                    Write(builder);
                }
            }
            
            internal string Load()
            {
                using (var loaded = Read())
                {
                    // A missing entry or any exception while reading it returns an empty string,
                    // which the property treats as no saved name and so generates a new one.
                    try
                    {
                        if(loaded.TryGetValue(IDDefaultPCName, out var value))
                        {
                            return value.ToString();
                        }
                        return string.Empty;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// スキャンキー設定関数
        /// </summary>
        /// <param name="wndHandle">ウィンドウハンドル</param>
        /// <param name="pushScanSettings">設定情報</param>
        /// <param name="devinfo">接続機器の情報</param>
        /// <param name="displayName">プッシュスキャン設定の表示名</param>
        /// <returns>処理結果を返す。</returns>
        public async Task<PushScanSettingResult> SetupAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo, String displayName = null)
        {
            // A null name falls back to the default. The result is shortened from the end until it
            // fits in 15 UTF-8 bytes; for example, eight 3-byte characters (24 bytes) keep five
            // (15 bytes).
            displayName = GetDisplayName(displayName ?? DefaultDisplayPCName);
            PushScanPlistService.GetInstance().SavePushScanInfo(devinfo, displayName);

            ServerNortificationService.CreateInstance().Send(GetSendEventType(devinfo));

            //機能設定自体は、何も行っていないので必ずFUNCTION_SETTING_SUCCESSが帰る。
            return await Task.FromResult(PushScanSettingResult.FUNCTION_SETTING_SUCCESS).ConfigureAwait(false);
        }

        /// <summary>
        /// スキャンキー解除関数
        /// </summary>
        /// <param name="wndHandle">ウィンドウハンドル</param>
        /// <param name="pushScanSettings">設定情報</param>
        /// <param name="devinfo">接続機器の情報</param>
        /// <returns>処理結果を返す。</returns>
        public async Task<PushScanSettingResult> UnregisterAsync(IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo)
        {
            // Settings are removed by the device's unique ID before the server is notified.
            PushScanPlistService.GetInstance().RemovePushScanInfo(devinfo.UniqueId);

            //プッシュスキャンの設定時に、Fax to Emailの設定情報を削除する。
            EWSSettingPlistService.GetInstance().RemoveEWSSettingInfo(devinfo.UniqueId);

            ServerNortificationService.CreateInstance().Send(GetSendEventType(devinfo));

            // Every bookmark key is removed for this device, whether or not it is in use.
            foreach (PushScanBookmarkService.PushScanBookmarkKey item in Enum.GetValues(typeof(PushScanBookmarkService.PushScanBookmarkKey)))
            {
                PushScanBookmarkService.RemoveUrl(item, devinfo);
            }

            //機能設定自体は、何も行っていないので必ずFUNCTION_SETTING_SUCCESSが帰る。
            return await Task.FromResult(PushScanSettingResult.FUNCTION_SETTING_SUCCESS).ConfigureAwait(false);
        }

        /// <summary>
        /// URLスキームにどんな情報を含めるかを決める。
        /// </summary>
        /// <param name="deviceInfo">スキャナー機器情報</param>
        /// <returns>URLスキーム通知用の情報</returns>
        private static ServerNortificationService.SendEventType GetSendEventType(DeviceInfoCapability deviceInfo)
        {
            // USB maps to the USB update event; network and every other interface map to the
            // network update event.
            var interfaceType = deviceInfo.ConnectionInfo.Interface;
            switch (interfaceType)
            {
                case Elravo.Common.Descriptor.Element.ConnectionType.USB:
                    return ServerNortificationService.SendEventType.UpdateUSB;
                case Elravo.Common.Descriptor.Element.ConnectionType.Network:
                    return ServerNortificationService.SendEventType.UpdateNET;
                default:
                    return ServerNortificationService.SendEventType.UpdateNET;
            }
        }

        /// <summary>
        /// name が指定された文字列の組み合わせで15 Bytes 以下になるまで 文字削除を行い、表示名を作る。
        /// </summary>
        /// <param name="str">表示名文字列</param>
        /// <returns>Filterして、15 Bytes に収まるようにした文字列</returns>
        private static string GetDisplayName(string str)
        {
            // An empty string has 0 bytes and is returned unchanged.
            while(GetByteCount(str) > limitByteCount)
            {
                str = str.Remove(str.Length-1, 1);
            }
            return str;
        }

        /// <summary>
        /// テキストデータバイト量取得
        /// </summary>
        /// <param name="str">データ</param>
        /// <returns>テキストデータバイト量</returns>
        private static int GetByteCount(string str)
        {
            // UTF8のバイト数で文字数を判定
            return System.Text.Encoding.UTF8.GetByteCount(str);
        }
    }
}
