/*
 * Holds one device's entry for the Push Scan plist as NSString and NSNumber values, ready to be
 * stored through Foundation. One constructor fills the fields from a live device; it derives the
 * protocol code, strips the vendor prefix from the model name and falls back to a default display
 * name. The other constructor rebuilds an entry from a dictionary read back from the plist.
 * GetNSDictionary writes the same seven field names that the second constructor reads, so an entry
 * round-trips. Key is not part of that dictionary; the caller uses it as the entry's key.
 */
using Foundation;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Mac.Utils;
using System;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// Push Scan Plist に保存する情報を生成するデータ。
    /// </summary>
    public class PushScanInfo
    {
        /// <summary>
        /// 辞書キー
        /// </summary>
        public NSString Key { get; private set; }

        /// <summary>
        /// 機種名（ブランド名は含まない）
        /// </summary>
        public NSString sDev { get; private set; }

        /// <summary>
        /// 表示文字列
        /// </summary>
        public NSString sDisp { get; private set; }

        /// <summary>
        /// IP アドレス
        /// </summary>
        public NSString sIP { get; private set; }

        /// <summary>
        /// NodeID(NODE_ID)
        /// </summary>
        public NSString sNode { get; private set; }

        /// <summary>
        /// シリアルNo.
        /// </summary>
        public NSString sSerialNo { get; private set; }

        /// <summary>
        /// PC 名をデフォルトとする
        /// </summary>
        public NSNumber bPass { get; private set; }

        /// <summary>
        /// 通信プロトコル
        /// USB:0
        /// Wi-Fi:1
        /// Wi-Fi Direct:2
        /// </summary>
        public NSNumber nProtocol { get; private set; }

        /// <summary>
        /// デフォルトコンストラクタ。
        /// 新しい PushScanInfo を登録するときに使用する。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        public PushScanInfo(DeviceInfoCapability deviceInfo, string displayName = null)
        {
            Key = deviceInfo.UniqueId.ToNSString();
            // A newly registered entry always starts with bPass false.
            bPass = new NSNumber(false);
            nProtocol = (NSNumber)GetProtocol(deviceInfo);
            // Falls back to an empty NSString when the conversion yields null. sIP, sNode and
            // sSerialNo below do the same, while sDisp relies on GetDisplayName's default instead.
            sDev = GetDeviceName(deviceInfo) ?? NSString.Empty;
            sDisp = GetDisplayName(displayName);
            sIP = deviceInfo.ConnectionInfo.IpAddress.ToNSString() ?? NSString.Empty;
            sNode = deviceInfo.ConnectionInfo.NodeName.ToNSString() ?? NSString.Empty;
            sSerialNo = deviceInfo.SerialNumber.ToNSString() ?? NSString.Empty;
        }

        /// <summary>
        /// Plist から読み込んだ NSDictionary から作成する場合は、このコンストラクタを使用する。
        /// </summary>
        /// <param name="uniqueID">対象機器の一意のID</param>
        /// <param name="nsDic">Plist から読み込んだ NSDictionary</param>
        public PushScanInfo(NSString uniqueID, NSDictionary nsDic)
        {
            Key = uniqueID;
            // A missing key, or a value of another type, gives null through the as cast. Fields
            // read here can therefore be null, unlike those built by the other constructor.
            bPass = GetValue(nsDic, "bPass".ToNSString()) as NSNumber;
            nProtocol = GetValue(nsDic, "nProtocol".ToNSString()) as NSNumber;
            sDev = GetValue(nsDic, "sDev".ToNSString()) as NSString;
            sDisp = GetValue(nsDic, "sDisp".ToNSString()) as NSString;
            sIP = GetValue(nsDic, "sIP".ToNSString()) as NSString;
            sNode = GetValue(nsDic, "sNode".ToNSString()) as NSString;
            sSerialNo = GetValue(nsDic, "sSerialNo".ToNSString()) as NSString;
        }

        /// <summary>
        /// PushScanInfo を NSDictionary に変換する。
        /// </summary>
        /// <returns>PushScanInfo を格納した NSDictionary</returns>
        public NSDictionary GetNSDictionary()
        {
            NSMutableDictionary dic = new NSMutableDictionary();
            dic.Add("bPass".ToNSString(), bPass);
            dic.Add("nProtocol".ToNSString(), nProtocol);
            dic.Add("sDev".ToNSString(), sDev);
            dic.Add("sDisp".ToNSString(), sDisp);
            dic.Add("sIP".ToNSString(), sIP);
            dic.Add("sNode".ToNSString(), sNode);
            dic.Add("sSerialNo".ToNSString(), sSerialNo);
            return dic;
        }

        /// <summary>
        /// 通信プロトコル値を返す。
        /// ランタイムからはWi-Fi、Wi-Fi Direct、USBは判断できないので
        /// このメソッドで判定する。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        public static int GetProtocol(DeviceInfoCapability deviceInfo)
        {
            int protocol = 0;
            switch (deviceInfo.ConnectionInfo.Interface)
            {
                // Example: a WIFI connection with an empty NodeName gives 2 (Wi-Fi Direct), and
                // one with a node name gives 1. USB and every other interface give 0.
                case ConnectionType.WIFI:
                    // Nodeの値からWi-FiかWi-Fi Directかを判別する
                    if (string.IsNullOrEmpty(deviceInfo.ConnectionInfo.NodeName))
                    {
                        protocol = 2;
                    }
                    else
                    {
                        protocol = 1;
                    }
                    break;
                case ConnectionType.USB:
                default:
                    // 不明機器はUSBとして返す
                    protocol = 0;
                    break;
            }
            return protocol;
        }

        /// <summary>
        /// デバイス名を返す。
        /// </summary>
        /// <returns>デバイス名</returns>
        /// <param name="deviceInfo">デバイス情報</param>
        public static NSString GetDeviceName(DeviceInfoCapability deviceInfo)
        {
            // Removes every occurrence of the vendor name followed by a space. For example,
            // ModelName "VendorA ModelB" with VendorName "VendorA" becomes "ModelB", while a model
            // name without that text is left unchanged.
            return deviceInfo.ModelName.Replace(deviceInfo.VendorName + " ", string.Empty).ToNSString();
        }

        /// <summary>
        /// 表示名を返す。
        /// </summary>
        /// <returns>表示名</returns>
        /// <param name="displayName">表示名</param>
        public static NSString GetDisplayName(string displayName = null)
        {
            string name = displayName;
            // Null or empty input falls back to PushScanSetupService.DefaultDisplayPCName, so the
            // stored display name is never built from an empty string.
            if(string.IsNullOrEmpty(name))
            {
                name = PushScanSetupService.DefaultDisplayPCName;
            }

            return name.ToNSString();
        }

        /// <summary>
        /// NSDictionary から 指定したキーの NSObject を取得する。
        /// </summary>
        public static NSObject GetValue(NSDictionary nsDic, NSString key)
        {
            NSObject obj;
            // A missing key leaves obj null instead of throwing.
            nsDic.TryGetValue(key, out obj);
            return obj;
        }
    }
}
