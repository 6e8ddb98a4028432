/*
 * Persists per-device secure-scan credentials in a plist through PlistServiceBase. Each key is a
 * device's unique id, and each value is a JSON string of a DeviceCredential that holds a list of
 * UserInfo. Entries inside that list are matched to the current computer user by SystemUserName
 * against Environment.UserName. Save and Delete read a mutable dictionary, change one device's
 * entry, and write the whole dictionary back inside a lock. Read takes no lock. Callers reach the
 * shared instance through GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

using Foundation;

using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services.Base;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    public class SecureScanPlistService : PlistServiceBase
    {
        private static SecureScanPlistService service;
        /// <summary>
        /// Holds the context passed to the most recent Save or Delete. Read uses its own argument
        /// instead.
        /// </summary>
        private static DeviceContext devContext;

        // plist file
        protected override string PlistName => "SecureScanCredential.plist";

        // lock object
        private object lockObj = new object();

        /// <summary>
        /// Creates the instance on first call and caches it in a static field, so later calls share
        /// it and its lock.
        /// </summary>
        public static SecureScanPlistService GetInstance()
        {
            var svr = service ?? new SecureScanPlistService();
            service = svr;
            return svr;
        }
        /// <summary>
        /// Removes only the current computer user's entry. Other users' entries for the same device
        /// remain, and the device key stays even if its list becomes empty. The plist is written
        /// only when an entry was actually removed, and nothing happens when the plist cannot be
        /// read.
        /// </summary>
        public void DeleteSecureScanCredential(DeviceContext nDevContext)
        {
            lock (lockObj)
            {
                using (var dict = ReadMutable())
                {
                    devContext = nDevContext;
                    if (dict != null)
                    {
                        var uid = devContext.DeviceInfoCapability.UniqueId;
                        if (dict.ContainsKey(uid.ToNSString()))
                        {
                            // JSON that deserializes to null is treated as a credential with no
                            // users.
                            var deviceCredential = JsonSerializer.Deserialize<DeviceCredential>(dict[uid].ToString()) ??
                                                   new DeviceCredential();
                            var userInfo = deviceCredential.UserInfoList.FirstOrDefault(x => x.SystemUserName == GetSystemUserName());
                            if (userInfo is not null)
                            {
                                deviceCredential.UserInfoList.Remove(userInfo);
                                dict[uid] = deviceCredential.Serialize().ToNSString();
                                this.Write(dict);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Three cases apply. If the device key is missing, a new credential is created holding
        /// just this user. If the key exists and this computer user already has an entry, that
        /// entry's UserName and Password are overwritten. If the key exists without such an entry,
        /// the given UserInfo is appended. The plist is written in every case where the dictionary
        /// could be read.
        /// </summary>
        public void SaveSecureScanCredential(DeviceContext nDevContext, UserInfo userInfo)
        {
            lock (lockObj)
            {
                using (var dict = ReadMutable())
                {
                    devContext = nDevContext;
                    if (dict != null)
                    {
                        var uid = devContext.DeviceInfoCapability.UniqueId;
                        if (dict.ContainsKey(uid.ToNSString()))
                        {
                            var deviceCredential = JsonSerializer.Deserialize<DeviceCredential>(dict[uid].ToString()) ??
                                                   new DeviceCredential();
                            var userInfoFromPlist = deviceCredential.UserInfoList.FirstOrDefault(x => x.SystemUserName == GetSystemUserName());
                            if (userInfoFromPlist is null)
                            {
                                deviceCredential.UserInfoList.Add(userInfo);
                            }
                            else
                            {
                                userInfoFromPlist.Password = userInfo.Password;
                                userInfoFromPlist.UserName = userInfo.UserName;
                            }
                            dict[uid] = deviceCredential.Serialize().ToNSString();
                        }
                        else
                        {
                            var deviceCredential = new DeviceCredential()
                            {
                                UserInfoList = new List<UserInfo>()
                                {
                                    userInfo
                                }
                            };
                            dict.Add(uid.ToNSString(),deviceCredential.Serialize().ToNSString());
                        }
                        this.Write(dict);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the current computer user's entry for the device, or null when the device key or
        /// the user entry is missing.
        /// </summary>
        public UserInfo ReadSecureScanCredential(DeviceContext nDevContext)
        {
            using var dict = ReadMutable();
            var uid = nDevContext.DeviceInfoCapability.UniqueId;
            if (dict.ContainsKey(uid.ToNSString()))
            {
                var userInfo = (DeviceCredential.Deserialize(dict[uid].ToString()) ??
                                         new DeviceCredential()).UserInfoList.FirstOrDefault(x => x.SystemUserName == GetSystemUserName());
                return userInfo is not null? userInfo :null;
            }
            return null;
        }

        /// <summary>
        /// Environment.UserName is the name of the user running the process. It also serves as the
        /// keychain account in SecureCertificationService.
        /// </summary>
        public static string GetSystemUserName()
        {
            return Environment.UserName;
        }

    }
}
