/*
 * Keeps PushScan.plist in step with the app. When the service is created, it records this app's
 * bundle path, records the device list path when that file is present in the bundle, and adds an
 * empty device table if none exists. Device entries live in a nested dictionary under
 * kPushScanInfo, keyed by each device's unique ID. Save and remove read the plist through the base
 * class, edit a mutable copy of that nested dictionary, put the copy back under kPushScanInfo and
 * write the whole plist. Reads and writes run under one lock held by the instance that GetInstance
 * returns.
 */
using Foundation;
using System.IO;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// Push Scan 機能で使用する PushScan.plist を扱うサービス。
    /// シングルトン。
    /// </summary>
    public class PushScanPlistService : PlistServiceBase
    {
        protected override string PlistName => "PushScan.plist";
        static readonly string AppPathKey = "kAppPath";
        static readonly string SupportDeviceDBPathKey = "kSupportDeviceDBPath";
        static readonly string PushScanInfoKey = "kPushScanInfo";
        static PushScanPlistService service;

        object lockObj = new object();

        /// <summary>
        /// PushScan.plist を扱うサービス。
        /// GetInstance からのみ呼び出し可能。
        /// </summary>
        PushScanPlistService() : base()
        {
            // Runs when the instance is created, so the stored app and DB paths are brought up to
            // date before any save or load through this instance.
            InitializePlist();
        }

        /// <summary>
        /// シングルトンのインスタンスを返す。
        /// </summary>
        /// <returns>このクラスの書き込み読み込みインスタンス</returns>
        public static PushScanPlistService GetInstance()
        {
            // Creates the instance on the first call and returns that same instance afterwards, so
            // callers going through here share its lock.
            if (service == null)
            {
                service = new PushScanPlistService();
            }

            return service;
        }

        #region Plist Method

        /// <summary>
        /// PushScan Plist に PushScanInfo を保存する。
        /// 保存に失敗した場合は黙って何もしない。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        public void SavePushScanInfo(DeviceInfoCapability deviceInfo, string displayName = null)
        {
            lock (lockObj)
            {
                // When the plist cannot be read, nothing is written and the call returns without
                // reporting an error.
                using (var plistData = ReadMutable())
                {
                    if (plistData != null)
                    {
                        // A plist without kPushScanInfo starts a fresh table. An existing entry
                        // for the same device is replaced by UpdatePushScanInfo.
                        using (var dataDic = GetScanInfoDictionary(plistData) ?? new NSMutableDictionary())
                        {
                            var pushScanInfo = new PushScanInfo(deviceInfo, displayName);
                            UpdatePushScanInfo(dataDic, pushScanInfo);

                            // The table is a copy, so it must be put back under kPushScanInfo
                            // before Write, or the change is lost. The old value is removed first
                            // and the copy added in its place.
                            var key = PushScanInfoKey.ToNSString();
                            if (plistData.ContainsKey(key))
                            {
                                plistData.Remove(key);
                            }
                            plistData.Add(key, dataDic);

                            Write(plistData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PushScan Plist に保存されている PushScanInfo を返す。
        /// </summary>
        /// <param name="uniqueID">スキャン先を特定できる一意の ID</param>
        /// <returns>保存されている PushScanInfo。ない場合は null。</returns>
        public PushScanInfo LoadPushScanInfo(string uniqueID)
        {
            PushScanInfo info = null;
            lock (lockObj)
            {
                // Uses the read-only Read since nothing is changed here. If the ID is a key in the
                // nested table, its dictionary is turned into a PushScanInfo; otherwise null is
                // returned.
                using (var plistData = Read())
                {
                    if (plistData != null)
                    {
                        var scanInfoDictionary = GetScanInfoDictionary(plistData);
                        var key = uniqueID.ToNSString();
                        if (scanInfoDictionary != null && scanInfoDictionary.ContainsKey(key))
                        {
                            info = new PushScanInfo(uniqueID.ToNSString(), scanInfoDictionary.ValueForKey(key) as NSDictionary);
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// 登録されているパスなどの情報のデータを削除する。
        /// </summary>
        /// <param name="uniqueID">スキャン先を特定できる一意の ID</param>
        public void RemovePushScanInfo(string uniqueID)
        {
            lock (lockObj)
            {
                using (var plistData = ReadMutable())
                {
                    using (var dataDic = GetScanInfoDictionary(plistData))
                    {
                        // With no device table there is nothing to remove, and the plist is not
                        // written.
                        if (dataDic != null)
                        {
                            RemovePushScanInfo(dataDic, uniqueID);

                            var key = PushScanInfoKey.ToNSString();
                            if (plistData.ContainsKey(key))
                            {
                                plistData.Remove(key);
                            }
                            plistData.Add(key, dataDic);

                            Write(plistData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PushScan Plist に指定した機器の情報があるかどうかを返す
        /// </summary>
        /// <param name="uniqueID">Unique identifier.</param>
        /// <returns>存在する場合はtrue。存在しない場合はfalse。</returns>
        public bool Exists(string uniqueID)
        {
            bool exists = false;
            lock (lockObj)
            {
                using (var plistData = Read())
                {
                    using (var dataDic = GetScanInfoDictionary(plistData))
                    {
                        // True only when the nested table holds the ID as a key. A plist or table
                        // that cannot be found yields false.
                        if (dataDic != null && dataDic.ContainsKey(uniqueID.ToNSString()))
                        {
                            exists = true;
                        }
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// アプリケーションのパスを返す。
        /// </summary>
        /// <returns>アプリケーションのパス</returns>
        NSString GetAppPath()
        {
            return NSBundle.MainBundle.BundlePath.ToNSString();
        }

        /// <summary>
        /// サポート機種 DB のパスを返す。
        /// DB のパスを使用するかしないかは呼び出し側で判断する。
        /// </summary>
        /// <returns>サポート機種 DB のパス</returns>
        NSString GetSupportDeviceDBPath()
        {
            string supportPathDB = string.Empty;
            supportPathDB = "DeviceList_EF.plist";
            // Looks for DeviceList_EF.plist in the PropertyList folder under the bundle's resource
            // path. An empty NSString tells InitializePlist that the file is absent.
            var path = Path.Combine(NSBundle.MainBundle.ResourcePath, "PropertyList", supportPathDB);
            if (!File.Exists(path))
            {
                return NSString.Empty;
            }
            return path.ToNSString();
        }

        /// <summary>
        /// PushScan Plist の PushScanInfo が保存されているディクショナリを取得。
        /// </summary>
        /// <returns>PushScanInfo が保存されているディクショナリ</returns>
        /// <param name="dic">PushScan plist を NSDictionary にしたもの。</param>
        NSMutableDictionary GetScanInfoDictionary(NSDictionary dic)
        {
            NSMutableDictionary mutablePushScanInfoData = null;
            NSObject value;
            if (dic != null && dic.TryGetValue(PushScanInfoKey.ToNSString(), out value) && value is NSDictionary)
            {
                // Returns a mutable copy, not the stored dictionary. Edits reach the plist only
                // after the caller re-adds the copy under kPushScanInfo and writes.
                mutablePushScanInfoData = (value as NSDictionary).MutableCopy() as NSMutableDictionary;
            }
            return mutablePushScanInfoData;
        }

        /// <summary>
        /// PushScanInfo を登録する。
        /// </summary>
        /// <param name="dic">PushScanInfo を登録するディクショナリ。</param>
        /// <param name="pushScanInfo">保存するPushScanInfo。</param>
        void UpdatePushScanInfo(NSMutableDictionary dic, PushScanInfo pushScanInfo)
        {
            var key = pushScanInfo.Key;

            // Removing first turns the add into a replacement, so each unique ID keeps a single
            // entry.
            if (dic.ContainsKey(key))
            {
                dic.Remove(key);
            }
            dic.Add(key, pushScanInfo.GetNSDictionary());
        }

        /// <summary>
        /// PushScanInfo のデータを削除する。
        /// </summary>
        void RemovePushScanInfo(NSMutableDictionary dic, string key)
        {
            if (dic.ContainsKey(key.ToNSString()))
            {
                dic.Remove(key.ToNSString());
            }
        }

        /// <summary>
        /// PushScan plist を初期化する。
        /// </summary>
        void InitializePlist()
        {
            lock (lockObj)
            {
                using (var plistData = ReadMutable())
                {
                    // An unreadable plist is left as it is, as on the save path.
                    if (plistData == null)
                    {
                        return;
                    }
                    plistData.Add(AppPathKey.ToNSString(), GetAppPath());

                    var supportDBPath = GetSupportDeviceDBPath();
                    // The DB path key is written only when the device list file exists.
                    if (!string.IsNullOrEmpty(supportDBPath.ToString()))
                    {
                        plistData.Add(SupportDeviceDBPathKey.ToNSString(), supportDBPath);
                    }

                    var pushScanInfoKey = PushScanInfoKey.ToNSString();
                    // An existing device table is kept as it is. Only a missing one is created
                    // empty, so later lookups find the key.
                    if (!plistData.ContainsKey(pushScanInfoKey))
                    {
                        using (var emptyData = new NSDictionary())
                        {
                            plistData.Add(pushScanInfoKey, emptyData);
                        }
                    }

                    Write(plistData);
                }
            }
        }

        #endregion
    }
}
