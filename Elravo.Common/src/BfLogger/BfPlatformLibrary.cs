/*
 * Keeps log entries as JSON lines in one file under a store directory and posts them to a server
 * in one batch. Initialize has to run first, because until then StoreFile is null and both
 * WriteLog and ForceUpload return without doing anything. WriteLog lays the caller's pairs over
 * the fixed fields, appends the line and calls ForceUpload once a count or age limit is reached.
 * ForceUpload posts every stored line as one JSON array and deletes the file only after a success
 * status. lockObject guards the file and firstStored, which both methods share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using BfLogger;
using Newtonsoft.Json;

namespace BfPlatformLib
{
    /// <summary>
    /// IBfPlatformLib of the product: each entry is one JSON line in the store directory, together
    /// with the fixed values (client, application, user and device). The stored entries are posted
    /// to the log server once storeCount entries or storeHour hours have gathered, or on ForceUpload.
    /// Nothing is stored or sent until the user's permission is given.
    /// </summary>
    public class BfPlatformLibrary : IBfPlatformLib
    {
        private const string StoreFileName = "JalveVik.log";
        /// <summary>
        /// Only Initialize, WriteLog and ForceUpload take this lock; the setters write their fields
        /// without it.
        /// </summary>
        private readonly object lockObject = new object();
        private string clientId, appId, appVersion, logVersion, serverUrl, storeDirectory;
        private int storeCount, storeHour;
        private IWebProxy proxy;
        private bool permitted;
        private string appUserStatus = "--------", deviceName = "", deviceSerialNo = "";
        /// <summary>
        /// Start of the current store file, or null when there is none; it is what the storeHour
        /// limit measures from.
        /// </summary>
        private DateTime? firstStored;

        /// <summary>
        /// Null until Initialize has set storeDirectory, which is why every file-touching method
        /// checks it.
        /// </summary>
        private string StoreFile => storeDirectory == null ? null : Path.Combine(storeDirectory, StoreFileName);

        public void Initialize(string clientId, int storeCount, int storeHour, string appId, string appVersion, string logVersion, string serverUrl, string storeDirectory)
        {
            lock (lockObject)
            {
                this.clientId = clientId;
                this.storeCount = storeCount;
                this.storeHour = storeHour;
                this.appId = appId;
                this.appVersion = appVersion;
                this.logVersion = logVersion;
                this.serverUrl = serverUrl;
                this.storeDirectory = storeDirectory;
                Directory.CreateDirectory(storeDirectory);
                // An existing file's creation time is used, so entries left over from an earlier
                // run count toward storeHour straight away.
                firstStored = File.Exists(StoreFile) ? File.GetCreationTime(StoreFile) : (DateTime?)null;
            }
        }

        public void SetProxy(IWebProxy proxy)
        {
            this.proxy = proxy;
        }

        public void SetPermission(bool permitted)
        {
            // While this is false, entries passed to WriteLog are dropped rather than held back
            // for later.
            this.permitted = permitted;
        }

        public void SetUserValue(string appUserStatus, string deviceName, string deviceSerialNo)
        {
            this.appUserStatus = appUserStatus;
            // Setting the user values also replaces both device values.
            SetDeviceValue(deviceName, deviceSerialNo);
        }

        public void SetDeviceValue(string deviceName, string deviceSerialNo)
        {
            this.deviceName = deviceName;
            this.deviceSerialNo = deviceSerialNo;
        }

        public void WriteLog(Dictionary<string, string> log)
        {
            if (!permitted || StoreFile == null || log == null)
            {
                return;
            }
            // The fixed fields go in first, and the loop below overwrites them when a key is the
            // same; for example, a caller's "Time" pair replaces the UTC stamp.
            var entry = new Dictionary<string, string>
            {
                { "ClientID", clientId }, { "AppID", appId }, { "AppVersion", appVersion }, { "LogVersion", logVersion },
                { "UserStatus", appUserStatus }, { "DeviceName", deviceName }, { "DeviceSerialNo", deviceSerialNo },
                { "Time", DateTime.UtcNow.ToString("o") },
            };
            foreach (var pair in log)
            {
                entry[pair.Key] = pair.Value;
            }
            bool full;
            lock (lockObject)
            {
                // Each entry must stay on one line, because ForceUpload reads the file line by
                // line; SerializeObject writes without indentation by default, so no newline
                // appears inside an entry.
                File.AppendAllText(StoreFile, JsonConvert.SerializeObject(entry) + "\n", Encoding.UTF8);
                // Set only on the first append after a delete or a fresh start.
                firstStored = firstStored ?? DateTime.Now;
                // The lines are counted again on every write. With storeCount 100 the 100th entry
                // triggers an upload, and with storeCount 0 every write does. The age check runs
                // only when an entry is written.
                full = File.ReadLines(StoreFile).Count() >= storeCount || DateTime.Now - firstStored.Value >= TimeSpan.FromHours(storeHour);
            }
            if (full)
            {
                // This is called after the lock is released, and ForceUpload takes it again, so an
                // entry that another thread writes in between goes into the same batch.
                ForceUpload();
            }
        }

        public void ForceUpload()
        {
            lock (lockObject)
            {
                if (!permitted || string.IsNullOrEmpty(serverUrl) || StoreFile == null || !File.Exists(StoreFile))
                {
                    return;
                }
                var entries = File.ReadLines(StoreFile).Select(l => JsonConvert.DeserializeObject<Dictionary<string, string>>(l)).ToList();
                try
                {
                    // A new client is made per upload and the proxy is used only when one is set.
                    // The post blocks the thread while the lock is held, so concurrent WriteLog
                    // calls wait up to the 30 second timeout.
                    using (var client = new HttpClient(new HttpClientHandler { Proxy = proxy, UseProxy = proxy != null }) { Timeout = TimeSpan.FromSeconds(30) })
                    using (var content = new StringContent(JsonConvert.SerializeObject(entries), Encoding.UTF8, "application/json"))
                    using (var response = client.PostAsync(serverUrl, content).GetAwaiter().GetResult())
                    {
                        // A failure status returns before the delete, so the file and firstStored
                        // are kept for the next attempt.
                        if (!response.IsSuccessStatusCode)
                        {
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    // The entries stay stored and go with the next upload.
                    return;
                }
                // Reached only after a success status; the next WriteLog starts a new file and
                // resets firstStored.
                File.Delete(StoreFile);
                firstStored = null;
            }
        }
    }
}
