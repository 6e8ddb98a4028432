/*
 * Keeps an in-memory list of device records read from the device-manager directory, one protobuf
 * file per device named by its UniqueId. The list loads lazily the first time it is used after
 * Refresh clears it. GetAll hands out an array snapshot and reloads only when the directory holds
 * a file at least as new as that snapshot, when the directory becomes empty while the snapshot is
 * not, or when checking fails. The update methods replace a record with a rebuilt copy under the
 * list lock and then write it to its file outside the lock. The firmware update waits for the file
 * to be free and undoes the in-memory change if it is not.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Log;
using Elravo.Common.Util;
using System.Diagnostics;
using System.IO;

namespace Elravo.Notifier.Services.DeviceManagement
{
    public class DeviceManagementService
    {
        private IFileService fileService;
        private IFileVisitService fileVisitService;
        private IDataStoreService dataStoreService;
        /// <summary>
        /// Milliseconds that UpdateDeviceFirmwareUpdate waits for the target file to become free
        /// before giving up.
        /// </summary>
        private const int DeviceContextContainerWriteWaitTime = 1000;
        private List<DeviceContextContainer> _deviceContextContainers;
        private IEnumerable<DeviceContextContainer> _cachedDeviceContextContainer;
        /// <summary>
        /// GetAll takes _cacheLock and then this lock, through Refresh and the property; no method
        /// here takes the two locks in the reverse order.
        /// </summary>
        private readonly object _deviceContextContainersLock = new object();
        private readonly object _cacheLock = new object();
        /// <summary>
        /// Time stamp of the current GetAll snapshot, compared against the newest UpdatedTime in
        /// the directory.
        /// </summary>
        private DateTime _cachedDateTime = new DateTime(1970, 1, 1);

        public DeviceManagementService()
        {
            fileService = Mvx.Resolve<IFileService>();
            fileVisitService = Mvx.Resolve<IFileVisitService>();
            dataStoreService = Mvx.Resolve<IDataStoreService>();
            Refresh();
        }

        private List<DeviceContextContainer> DeviceContextContainers
        {
            get
            {
                lock (_deviceContextContainersLock)
                {
                    // Null means "not loaded"; Refresh resets it to null so the next access
                    // rereads every file.
                    if (_deviceContextContainers == null)
                    {
                        _deviceContextContainers = new List<DeviceContextContainer>();
                        var result = fileVisitService.EnumerateFiles(dataStoreService.GetDeviceMgrDirectory());
                        // On an enumeration error the list stays empty but non-null, so loading is
                        // not tried again until the next Refresh.
                        if (result.Error == FileSystemError.None)
                        {
                            foreach (var file in result.Value)
                            {
                                // OpenOrCreate also accepts a path that no longer exists, which
                                // yields an empty stream and a record with no fields set.
                                using (var stream = fileService.GetFileStream(file.Path, FileOpenMode.OpenOrCreate))
                                {
                                    var deviceContextContainerBuilder =
                                            DeviceContextContainer.CreateBuilder();
                                    deviceContextContainerBuilder.MergeFrom(stream);
                                    // Only records that carry a ScanCapability go through
                                    // migration; the rest are added as read.
                                    if (deviceContextContainerBuilder.HasScanCapability)
                                    {
                                        deviceContextContainerBuilder.SetScanCapability(
                                            PBMigrationHelper.MigrationIfNeeded(
                                                deviceContextContainerBuilder.ScanCapability));
                                    }
                                    _deviceContextContainers.Add(deviceContextContainerBuilder.Build());
                                }
                            }
                        }
                    }
                    return _deviceContextContainers;
                }
            }
        }

        public IEnumerable<DeviceContextContainer> GetAll()
        {
            lock (_cacheLock)
            {
                // The snapshot is reused only if one exists and the directory check finds nothing
                // newer.
                if (_cachedDeviceContextContainer != null && !ShouldUpdateTheCache(_cachedDateTime))
                {
                    return _cachedDeviceContextContainer;
                }
                Refresh();

                // The stamp is taken before the files are read, so a file written during the
                // reload is at least as new and forces another reload on the next call.
                _cachedDateTime = DateTime.Now;
                // ToArray decouples the snapshot from the list, so later updates show up only
                // after a reload.
                _cachedDeviceContextContainer = DeviceContextContainers.ToArray();
                return _cachedDeviceContextContainer;
            }
        }

        private bool ShouldUpdateTheCache(DateTime cachedDateTime)
        {
            try
            {
                var result = fileVisitService.EnumerateFiles(dataStoreService.GetDeviceMgrDirectory());
                if (result.Error == FileSystemError.None)
                {
                    var all = result.Value?.ToList();
                    // An empty or missing directory counts as up to date only while the cached
                    // snapshot is also empty.
                    if (all is null || !all.Any())
                    {
                        return _cachedDeviceContextContainer?.Any() ?? true;
                    }
                    // Example: snapshot stamped 10:00:00 and newest file 10:00:05 gives true and a
                    // reload; an equal time also reloads.
                    return all.Max(f => f.UpdatedTime) >= cachedDateTime;
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, $@"Exception in ShouldUpdateTheCache : {ex.Message}",
                                        LogOutput.TypeCritical, null, LogOutput.oc(ex, cachedDateTime)).ConfigureAwait(false);
            }
            // Any enumeration error or exception falls through to true, so GetAll reloads rather
            // than serve a possibly stale snapshot.
            return true;
        }

        public bool UpdateDeviceWatching(string uniqueId, bool isWatching)
        {
            DeviceContextContainer deviceContextContainer;
            DeviceContextContainer newDeviceContextContainer;
            lock (_deviceContextContainersLock)
            {
                deviceContextContainer =
                               DeviceContextContainers.FirstOrDefault(
                                   dc => dc.DeviceInfo.UniqueId == uniqueId);
                if (deviceContextContainer is null)
                {
                    return false;
                }

                var builder =
                    DeviceContextContainer.CreateBuilder(deviceContextContainer);

                builder.SetIsWatching(isWatching);

                // Records are immutable, so the old one is swapped for a rebuilt copy; this moves
                // the device to the end of the list, which affects which match GetByName finds
                // first.
                DeviceContextContainers.Remove(deviceContextContainer);
                newDeviceContextContainer = builder.Build();
                DeviceContextContainers.Add(newDeviceContextContainer);
            }
            // The write happens outside the lock, with no wait for the file to be free; Create
            // overwrites the device's file.
            string path = Path.Combine(dataStoreService.GetDeviceMgrDirectory().Path,
                                       deviceContextContainer.DeviceInfo.UniqueId);
            using (var stream = fileService.GetFileStream(path, FileOpenMode.Create))
            {
                newDeviceContextContainer.WriteTo(stream);
            }
            return true;
        }

        public DeviceContextContainer GetByName(string modelName)
        {
            lock (_deviceContextContainersLock)
            {
                // Returns the first device whose model name contains modelName as a substring, or
                // null if none matches.
                var device = DeviceContextContainers?.
                    FirstOrDefault(d => d.DeviceInfo.ModelName.Contains(modelName));
                return device;
            }
        }

        public int GetCount()
        {
            lock (_deviceContextContainersLock)
            {
                // Reading the count loads the list when it is not yet loaded.
                return DeviceContextContainers?.Count ?? 0;
            }
        }

        public void Refresh()
        {
            lock (_deviceContextContainersLock)
            {
                // Only the list is dropped; the GetAll snapshot stays until its own check sees a
                // newer file.
                _deviceContextContainers = null;
            }
        }

        public async Task<bool> UpdateDeviceFirmwareUpdate(string uniqueId, bool isNewFirmware)
        {
            string path;
            DeviceContextContainer deviceContextContainer;
            DeviceContextContainer newDeviceContextContainer;
            lock (_deviceContextContainersLock)
            {
                deviceContextContainer =
                               DeviceContextContainers.FirstOrDefault(
                                   dc => dc.DeviceInfo.UniqueId == uniqueId);
                if (deviceContextContainer is null)
                {
                    return false;
                }

                var deviceContextContainerBuilder =
                    DeviceContextContainer.CreateBuilder(deviceContextContainer);
                var deviceInfoCapabilityBuilder =
                    Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder(deviceContextContainer.DeviceInfo);

                deviceInfoCapabilityBuilder.SetIsNewFirmware(isNewFirmware);

                var newDeviceInfoCapability = deviceInfoCapabilityBuilder.Build();
                DeviceContextContainers.Remove(deviceContextContainer);
                deviceContextContainerBuilder.SetDeviceInfo(newDeviceInfoCapability);
                newDeviceContextContainer = deviceContextContainerBuilder.Build();
                DeviceContextContainers.Add(newDeviceContextContainer);
            }
            path = Path.Combine(dataStoreService.GetDeviceMgrDirectory().Path,
                                       deviceContextContainer.DeviceInfo.UniqueId);
            // The in-memory change is kept only if the file could be written within the wait time.
            if (await DeviceContextContainerWrite(newDeviceContextContainer, path,
                                                  DeviceContextContainerWriteWaitTime))
            {
                return true;
            }

            // Timeout path: the rebuilt record is swapped back for the original so memory matches
            // the file that was left unwritten.
            lock (_deviceContextContainersLock)
            {
                DeviceContextContainers.Remove(newDeviceContextContainer);
                DeviceContextContainers.Add(deviceContextContainer);
            }
            return false;
        }

        private async Task<bool> DeviceContextContainerWrite(DeviceContextContainer dc, string path, int timeout)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 100 ms; with the 1000 ms limit it gives up on the first check after more
            // than 1000 ms, roughly 11 checks in all.
            while (IsFileLocked(path))
            {
                if (sw.ElapsedMilliseconds > timeout)
                {
                    return false;
                }
                await Task.Delay(100);
            }
            using (var stream = fileService.GetFileStream(path, FileOpenMode.Create))
            {
                dc.WriteTo(stream);
            }
            return true;
        }

        /// <summary>
        /// To check that the file is being used
        /// </summary>
        /// <param name="path">File path</param>
        /// <returns>true: File locked, false: File OK.</returns>
        private bool IsFileLocked(string path)
        {
            FileStream fileStream = null;
            try
            {
                // Any failure to open exclusively counts as locked, including a file that does not
                // exist yet, so a device without a file waits out the full timeout.
                fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch
            {
                return true;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return false;
        }
    }
}
