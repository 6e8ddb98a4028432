/*
 * Keeps push scan data in PushScan.plist. Its root dictionary holds the application bundle path,
 * the path of the bundled supported-device list, and a nested dictionary of PushScanInfo entries
 * keyed by device unique ID. GetInstance hands out one shared instance, whose constructor runs
 * after the base class has created the file and fills in any missing root keys. Each public
 * operation takes the instance lock and reads the whole plist. Changes are made on mutable copies:
 * the edited nested dictionary replaces the old one under its key, and the whole root is written
 * back.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;
using Foundation;
using System.IO;
using System;

namespace Elravo.UI.Mac.Services.PushScan
{
    public class PushScanPlistService : PlistServiceBase
    {
        /// <summary>
        /// Root-level keys of the plist; the per-device entries live inside the dictionary stored
        /// under PushScanInfoKey.
        /// </summary>
        static readonly string AppPathKey = "kAppPath";
        static readonly string SupportDeviceDBPathKey = "kSupportDeviceDBPath";
        static readonly string PushScanInfoKey = "kPushScanInfo";

        /// <summary>
        /// Holds the instance created by the first GetInstance call, and nothing here ever resets
        /// it.
        /// </summary>
        private static PushScanPlistService service;
        /// <summary>
        /// Wraps each read-modify-write sequence, so a save and a remove on this instance cannot
        /// interleave between their read and their write.
        /// </summary>
        private object lockObj = new object();

        protected override string PlistName
        {
            get { return "PushScan.plist"; }
        }

        private PushScanPlistService()
        {
            InitializePlist();
        }

        /// <summary>
        /// 初期化を行い、サービスを取得します
        /// </summary>
        /// <returns>PushScanPlistServiceのインスタンス</returns>
        public static PushScanPlistService GetInstance()
        {
            // Creates an instance only when none is stored yet. The constructor initializes the
            // plist, so the file is created and filled on the first call.
            var scanInfo = service ?? new PushScanPlistService();

            service = scanInfo;

            return scanInfo;
        }

        /// <summary>
        ///  PushScanInfoを保存します
        /// </summary>
        /// <param name="deviceInfo">端末情報</param>
        /// <param name="displayName">表示名(指定するときのみ)</param>
        public void SavePushScanInfo(DeviceInfoCapability deviceInfo, string displayName = null)
        {
            lock (lockObj)
            {
                using (var nsDic = ReadMutable())
                {
                    // If the plist cannot be read as a dictionary, the call returns without saving
                    // anything.
                    if (nsDic != null)
                    {
                        // When the nested dictionary is missing or is not a dictionary, a new one
                        // is started, so the save still goes ahead.
                        using (var scanInfoDic = GetScanInfoDictionary(nsDic) ?? new NSMutableDictionary())
                        {
                            var pushScanInfo = new PushScanInfo(deviceInfo, displayName);

                            // Replaces any earlier entry for the same device key with the new one.
                            UpdatePushScanInfo(scanInfoDic, pushScanInfo);
                            var pushScanInfoKey = PushScanInfoKey.ToNSString();
                            // GetScanInfoDictionary returns a copy, so the edited copy must be put
                            // back under the root key before writing; without that, the change
                            // would be lost.
                            if (nsDic.ContainsKey(pushScanInfoKey))
                            {
                                nsDic.Remove(pushScanInfoKey);
                            }
                            nsDic.Add(pushScanInfoKey, scanInfoDic);
                            Write(nsDic);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  PushScanInfoを取得します
        /// </summary>
        /// <param name="uniqueID">端末のユニークID</param>
        /// <returns>読み込みに成功した場合は、PushScanInfoのインスタンス、それ以外はnull</returns>
        public PushScanInfo LoadPushScanInfo(string uniqueID)
        {
            PushScanInfo scanInfo = null;

            lock (lockObj)
            {
                using (var nsDic = Read())
                {
                    if (nsDic != null)
                    {
                        var scanInfoDic = GetScanInfoDictionary(nsDic);
                        var key = uniqueID.ToNSString();
                        if (scanInfoDic != null && scanInfoDic.ContainsKey(key))
                        {
                            // The stored value is cast to NSDictionary, so a value of any other
                            // type reaches PushScanInfo as null.
                            scanInfo = new PushScanInfo(uniqueID.ToNSString(), scanInfoDic.ValueForKey(key) as NSDictionary);
                        }
                    }
                }
            }

            // Stays null when the plist, the nested dictionary or the device entry is missing.
            return scanInfo;
        }

        /// <summary>
        ///  PushScanInfoを削除します
        /// </summary>
        /// <param name="uniqueID">端末のユニークID</param>
        public void RemovePushScanInfo(string uniqueID)
        {
            lock (lockObj)
            {
                using (var nsDic = ReadMutable())
                {
                    // ReadMutable may return null; GetScanInfoDictionary then returns null as
                    // well, and nothing is written.
                    using (var scanInfoDic = GetScanInfoDictionary(nsDic))
                    {
                        if (scanInfoDic != null)
                        {
                            // Removing an ID that is not stored leaves the dictionary unchanged,
                            // but the file is still rewritten.
                            RemovePushScanInfo(scanInfoDic, uniqueID);
                            var pushScanInfoKey = PushScanInfoKey.ToNSString();
                            if (nsDic.ContainsKey(pushScanInfoKey))
                            {
                                nsDic.Remove(pushScanInfoKey);
                            }
                            nsDic.Add(pushScanInfoKey, scanInfoDic);
                            Write(nsDic);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   保存されているかチェックを行います
        /// </summary>
        /// <param name="uniqueID">端末のユニークID</param>
        public bool Exists(string uniqueID)
        {
            bool exists = false;

            lock (lockObj)
            {
                using (var nsDic = Read())
                {
                    using (var scanInfoDic = GetScanInfoDictionary(nsDic))
                    {
                        // Only the presence of the key is checked; the stored entry is not parsed.
                        if (scanInfoDic != null && scanInfoDic.ContainsKey(uniqueID.ToNSString()))
                        {
                            exists = true;
                        }
                    }
                }
            }

            return exists;
        }

        /// <summary>
        ///  アプリケーションのパスを取得します
        /// </summary>
        /// <returns>アプリケーションのパス</returns>
        private NSString GetAppPath()
        {
            return NSBundle.MainBundle.BundlePath.ToNSString();
        }

        /// <summary>
        ///  デバイスデータベースのパスを取得します
        /// </summary>
        /// <returns>デバイスデータベースのパス</returns>
        private NSString GetSupportDeviceDBPath()
        {
            // Points at DeviceList_YA.plist inside the PropertyList folder of the bundle's
            // resources.
            var deviceDBPath = Path.Combine(NSBundle.MainBundle.ResourcePath, "PropertyList", "DeviceList_YA.plist");
            if (!File.Exists(deviceDBPath))
            {
                // An empty string signals a missing file, and InitializePlist then leaves the key
                // out.
                return NSString.Empty;
            }
            return deviceDBPath.ToNSString();
        }

        /// <summary>
        ///  NSDictionaryからPushScanInfo格納用Dictionaryの取得
        /// </summary>
        /// <param name="dic">Plist内のNSDictionary</param>
        /// <returns>PushScanInfo格納用Dictionary</returns>
        private NSMutableDictionary GetScanInfoDictionary(NSDictionary dic)
        {
            NSMutableDictionary mutableDic = null;
            // Accepts a null root and returns null for it, so callers can pass the result of Read
            // or ReadMutable straight in.
            if (dic != null && dic.TryGetValue(PushScanInfoKey.ToNSString(), out var value))
            {
                if (value is NSDictionary)
                {
                    // A mutable copy is returned, so callers can edit it without changing the root
                    // dictionary.
                    mutableDic = (value as NSDictionary).MutableCopy() as NSMutableDictionary;
                }
            }

            return mutableDic;
        }

        /// <summary>
        ///  PushScanInfoを格納用NSDictionaryに格納
        /// </summary>
        /// <param name="dic">格納先NSDictionary</param>
        /// <param name="pushScanInfo">格納したいPushScanInfo</param>
        private void UpdatePushScanInfo(NSMutableDictionary dic, PushScanInfo pushScanInfo)
        {
            var key = pushScanInfo.Key;

            // Removing the old entry first keeps exactly one entry per device key.
            if (dic.ContainsKey(key))
            {
                dic.Remove(key);
            }
            dic.Add(key, pushScanInfo.GetNSDictionary());
        }

        /// <summary>
        /// PushScanInfo格納用NSDictionaryから対象のPushScanInfoを削除
        /// </summary>
        /// <param name="dic">対象NSDictionary</param>
        /// <param name="key">削除するキー</param>
        private void RemovePushScanInfo(NSMutableDictionary dic, string key)
        {
            if (dic.ContainsKey(key.ToNSString()))
            {
                dic.Remove(key.ToNSString());
            }
        }

        // Plist情報の初期化を行います
        private void InitializePlist()
        {
            // Runs once per instance, from the private constructor.
            lock (lockObj)
            {
                using (var nsDic = ReadMutable())
                {
                    if (nsDic == null)
                    {
                        return;
                    }
                    // Keys are added only when absent, so values already in the file, such as an
                    // app path stored on an earlier launch, are kept as they are.
                    if (!nsDic.ContainsKey(AppPathKey.ToNSString()))
                    {
                        nsDic.Add(AppPathKey.ToNSString(), GetAppPath());
                    }

                    if (!nsDic.ContainsKey(SupportDeviceDBPathKey.ToNSString()))
                    {
                        var dbPath = GetSupportDeviceDBPath();
                        if (!String.IsNullOrEmpty(dbPath.ToString()))
                        {
                            nsDic.Add(SupportDeviceDBPathKey.ToNSString(), dbPath);
                        }
                    }

                    if (!nsDic.ContainsKey(PushScanInfoKey.ToNSString()))
                    {
                        using (NSDictionary pushScanInfo = new NSDictionary())
                        {
                            nsDic.Add(PushScanInfoKey.ToNSString(), pushScanInfo);
                        }
                    }
                    // The root is written back even when no key was added.
                    Write(nsDic);
                }
            }
        }
    }
}
