/*
 * Persists, per device, whether the EWS setting has been checked, in a plist handled by
 * PlistServiceBase. All entries sit in one dictionary under the EWSSettingInfo key of the plist
 * root, keyed by the device UniqueId and holding IsEWSChecked and DeviceName. Every change reads
 * the root, takes a mutable copy of that dictionary, edits it, puts it back under the key and
 * writes the whole root, all inside one lock so concurrent saves and removes don't overwrite each
 * other. EWSSettingInfo converts between a device and its stored dictionary.
 */
using System;
using Foundation;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    /// <summary>EWS設定情報保存</summary>
    public class EWSSettingPlistService : PlistServiceBase
    {
        /// <summary>
        /// Single instance, created on the first GetInstance call; its constructor prepares the
        /// plist.
        /// </summary>
        private static EWSSettingPlistService service;

        private static readonly string EWSSettingInfoKey = "EWSSettingInfo";

        protected override string PlistName => "EWSSetting.plist";

        /// <summary>
        /// Serializes every read-modify-write of the plist made through this instance.
        /// </summary>
        private object lockObj = new();

        public static EWSSettingPlistService GetInstance()
        {
            return service ??= new EWSSettingPlistService();
        }

        private EWSSettingPlistService()
        {
            InitializePlist();
        }

        /// <summary>EWS情報を更新</summary>
        public void SaveEWSSettingInfo(DeviceInfoCapability deviceInfo, bool isChecked)
        {
            lock (lockObj)
            {
                using var root = ReadMutable();
                if (root == null)
                {
                    // Nothing is saved when the plist root can't be read.
                    return;
                }

                // EWS情報が未登録の場合は作成
                using var dic = GetScanInfoDictionary(root) ?? new NSMutableDictionary();

                // EWS情報を更新
                var EWSSettingInfo = new EWSSettingInfo(deviceInfo, isChecked);
                // Replaces any older entry for the same UniqueId.
                UpdateEWSSettingInfo(dic, EWSSettingInfo);

                var nsKey = EWSSettingInfoKey.ToNSString();
                // dic is a copy, so it must be put back under the key; the old value is removed
                // first so Add stores the new one.
                if (root.ContainsKey(nsKey))
                {
                    root.Remove(nsKey);
                }

                root.Add(nsKey, dic);

                Write(root);
            }
        }

        /// <summary>EWS情報を読み込み</summary>
        /// <param name="uniqueID">UniqueId</param>
        /// <returns>EWS情報</returns>
        public EWSSettingInfo LoadEWSSettingInfo(string uniqueID)
        {
            EWSSettingInfo EWSSettingInfo = null;

            lock (lockObj)
            {
                using var root = Read();
                if (root != null)
                {
                    var dic = GetScanInfoDictionary(root);

                    var uniqueIdKey = uniqueID.ToNSString();

                    if (dic != null && dic.ContainsKey(uniqueIdKey))
                    {
                        // Values missing from the stored entry come back as null properties.
                        EWSSettingInfo = new EWSSettingInfo(uniqueID.ToNSString(), dic.ValueForKey(uniqueIdKey) as NSDictionary);
                    }
                }
            }

            return EWSSettingInfo;
        }

        /// <summary>EWS情報を削除</summary>
        /// <param name="uniqueID">UniqueId</param>
        public void RemoveEWSSettingInfo(string uniqueID)
        {
            lock (lockObj)
            {
                using var root = ReadMutable();
                // A null root makes GetScanInfoDictionary return null, so this also returns before
                // root is used.
                using var dic = GetScanInfoDictionary(root);

                if (dic == null)
                {
                    return;
                }

                RemoveEWSSettingInfo(dic, uniqueID);

                var key = EWSSettingInfoKey.ToNSString();

                if (root.ContainsKey(key))
                {
                    root.Remove(key);
                }

                root.Add(key, dic);

                Write(root);
            }
        }

        /// <summary>EWS情報を取得</summary>
        private NSMutableDictionary GetScanInfoDictionary(NSDictionary dic)
        {
            NSMutableDictionary result = null;

            if (dic != null && dic.TryGetValue(EWSSettingInfoKey.ToNSString(), out var EWSSettingInfo) && EWSSettingInfo is NSDictionary)
            {
                // The mutable copy lets callers edit entries without touching the dictionary read
                // from the plist; changes last only once written back into the root. Null when the
                // key is missing or holds something other than a dictionary.
                result = (EWSSettingInfo as NSDictionary).MutableCopy() as NSMutableDictionary;
            }

            return result;
        }

        /// <summary>EWS情報を削除</summary>
        private void RemoveEWSSettingInfo(NSMutableDictionary dic, string key)
        {
            if (dic.ContainsKey(key.ToNSString()))
            {
                dic.Remove(key.ToNSString());
            }
        }

        /// <summary>EWS情報を更新</summary>
        private void UpdateEWSSettingInfo(NSMutableDictionary dic, EWSSettingInfo EWSSettingInfo)
        {
            var key = EWSSettingInfo.UniqueId;

            if (dic.ContainsKey(key))
            {
                dic.Remove(key);
            }

            dic.Add(key, EWSSettingInfo.GetNSDictionary());
        }

        /// <summary>Plist初期化</summary>
        private void InitializePlist()
        {
            lock (lockObj)
            {
                using var root = ReadMutable();
                if (root == null)
                {
                    return;
                }
                if (!root.ContainsKey(EWSSettingInfoKey.ToNSString()))
                {
                    using (var dic = new NSDictionary())
                    {
                        root.Add(EWSSettingInfoKey.ToNSString(), dic);
                    }
                }
                // The root is written even when the key already existed.
                Write(root);
            }
        }
    }

    /// <summary>EWS設定情報</summary>
    public class EWSSettingInfo
    {
        /// <summary>UniqueID</summary>
        public NSString UniqueId { get; private set; }

        /// <summary>EWS設定済み有無</summary>
        public NSNumber IsEWSChecked { get; private set; }

        /// <summary>機種名</summary>
        public NSString DeviceName { get; private set; }

        /// <summary>EWS設定情報</summary>
        public EWSSettingInfo(DeviceInfoCapability deviceInfo, bool isChecked)
        {
            UniqueId = deviceInfo.UniqueId.ToNSString();
            IsEWSChecked = new NSNumber(isChecked);
            // A null device name is stored as an empty string.
            DeviceName = GetDeviceName(deviceInfo) ?? NSString.Empty;
        }

        /// <summary>EWS設定情報</summary>
        public EWSSettingInfo(NSString uniqueID, NSDictionary nsDic)
        {
            UniqueId = uniqueID;
            IsEWSChecked = GetValue(nsDic, "IsEWSChecked".ToNSString()) as NSNumber;
            DeviceName = GetValue(nsDic, "DeviceName".ToNSString()) as NSString;
        }

        public NSDictionary GetNSDictionary()
        {
            var dic = new NSMutableDictionary();

            dic.Add("IsEWSChecked".ToNSString(), IsEWSChecked);
            dic.Add("DeviceName".ToNSString(), DeviceName);

            return dic;
        }

        /// <summary>DeviceInfoから機種名取得</summary>
        public static NSString GetDeviceName(DeviceInfoCapability deviceInfo)
        {
            // Removes the vendor name plus a space wherever it appears: ModelName "Brand M500"
            // with VendorName "Brand" gives "M500".
            var deviceName = deviceInfo.ModelName.Replace(deviceInfo.VendorName + " ", string.Empty);

            return deviceName.ToNSString();
        }

        /// <summary>value取得</summary>
        public static NSObject GetValue(NSDictionary nsDic, NSString key)
        {
            // The success flag is ignored; when the key is absent val stays null, so null is
            // returned.
            nsDic.TryGetValue(key, out var val);

            return val;
        }
    }
}
