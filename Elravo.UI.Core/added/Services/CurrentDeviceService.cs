// Written from its callers (ApplicationService.CurrentDevice and SetActionOnCurrentDeviceFileChanged): the device the
// user has chosen, kept in the setting store's current-device file, which the tray notifier shares.
using System;
using System.IO;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The current device, read once from the setting store and written back on every update. The file is shared with
    /// the other process (app or notifier): when it changes on disk, the cached device is dropped and the action set
    /// by <see cref="SetActionOnFileChanged"/> runs.
    /// </summary>
    public class CurrentDeviceService : ICurrentDeviceService, IDisposable
    {
        private readonly ISettingStoreService settingStoreService;
        private readonly IDataStoreService dataStoreService;
        private readonly object sync = new object();
        private DeviceInfoCapability currentDevice;
        private FileSystemWatcher watcher;
        private Action onFileChanged;

        public CurrentDeviceService(ISettingStoreService settingStoreService, IDataStoreService dataStoreService)
        {
            this.settingStoreService = settingStoreService;
            this.dataStoreService = dataStoreService;
        }

        public DeviceInfoCapability CurrentDevice
        {
            get
            {
                lock (sync)
                {
                    // Nothing stored (or unreadable) gives null; the next get reads the file again.
                    if (currentDevice == null)
                    {
                        try
                        {
                            currentDevice = settingStoreService.LoadCurrentDevice();
                        }
                        catch (Exception e)
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, "CurrentDeviceService: the current device could not be read.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                        }
                    }
                    return currentDevice;
                }
            }
        }

        public void UpdateCurrentDevice(DeviceInfoCapability value)
        {
            lock (sync)
            {
                currentDevice = value;
                if (value != null)
                {
                    settingStoreService.SaveCurrentDevice(value);
                }
            }
        }

        public void SetActionOnFileChanged(Action action)
        {
            lock (sync)
            {
                onFileChanged = action;
                if (watcher != null || action == null)
                {
                    return;
                }
                var folder = dataStoreService.GetUserApplicationDataDirectory()?.Path;
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    return;
                }
                watcher = new FileSystemWatcher(folder, SettingStoreService.CurrentDeviceSettingName)
                {
                    NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.Size,
                };
                watcher.Changed += OnFileChanged;
                watcher.Created += OnFileChanged;
                watcher.Renamed += OnFileChanged;
                watcher.EnableRaisingEvents = true;
            }
        }

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            Action action;
            lock (sync)
            {
                currentDevice = null;
                action = onFileChanged;
            }
            action?.Invoke();
        }

        public void Dispose()
        {
            lock (sync)
            {
                watcher?.Dispose();
                watcher = null;
            }
        }
    }
}
