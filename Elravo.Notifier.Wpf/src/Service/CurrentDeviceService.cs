/*
 * Holds the currently selected device and keeps it across runs as a serialized protocol buffer
 * file in the user's application data directory. The getter loads that file on first read and
 * caches the container it builds. The setter updates the cache first and then writes the device
 * info back to the same file. Only DeviceInfo is stored, so after a load every other container
 * field keeps the builder's defaults.
 */
using System;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Notifier.Services.DeviceManagement;
using Elravo.UI.Core.Services;

namespace Elravo.Notifier.Wpf.Service
{
    public class CurrentDeviceService
    {
        private IDataStoreService dataStoreService;
        private DeviceManagementService deviceManagementService;
        private DeviceStatusManager deviceStatusManager;

        public CurrentDeviceService(
            DeviceManagementService deviceManagementService,
            DeviceStatusManager deviceStatusManager)
        {
            // Resolving here means IDataStoreService must be registered with Mvx before this
            // service is constructed.
            dataStoreService = Mvx.Resolve<IDataStoreService>();
            this.deviceManagementService = deviceManagementService;
            this.deviceStatusManager = deviceStatusManager;
        }

        /// <summary>
        /// Cache behind CurrentDevice. While it is null, every read of the getter tries to load the
        /// file again.
        /// </summary>
        private DeviceContextContainer _DeviceContextContainer;

        public DeviceContextContainer CurrentDevice
        {
            get
            {
                try
                {
                    if (_DeviceContextContainer == null)
                    {
                        var dir = dataStoreService.GetUserApplicationDataDirectory();
                        byte[] storageData = dataStoreService.ReadFromFile(dir,
                            SettingStoreService.CurrentDeviceSettingName);
                        // MergeFrom parses the stored bytes. If the file cannot be read or parsed,
                        // an exception skips the assignment below and the cache stays null.
                        var settingData = DeviceInfoCapability.CreateBuilder().MergeFrom(storageData).Build();
                        var currentDevice = new DeviceContextContainer.Builder { DeviceInfo = settingData }.Build();
                        _DeviceContextContainer = currentDevice;
                    }
                }
                catch (Exception)
                {
                }
                // Returns null when loading failed, and no error is logged for a failed load.
                return _DeviceContextContainer;
            }
            set
            {
                try
                {
                    // The cache is set before the write, so the getter returns the new device even
                    // if saving fails. A null value is cached, the DeviceInfo access then throws
                    // and is logged, and the next read reloads the file.
                    _DeviceContextContainer = value;

                    var target = value.DeviceInfo;

                    var dir = dataStoreService.GetUserApplicationDataDirectory();
                    // SerializedSize sets the stream's starting capacity to the message length,
                    // and ToArray copies out only the bytes written.
                    using (var stream = new MemoryStream(target.SerializedSize))
                    {
                        target.WriteTo(stream);
                        var sendData = stream.ToArray();
                        dataStoreService.WriteToFile(dir, SettingStoreService.CurrentDeviceSettingName, sendData);
                    }
                }
                catch (Exception e)
                {
                    LogOutput.LogWriteAsync(
                        LogOutput.Event.ErrorMessageOutput,
                        "Exception in CurrentDevice setter.",
                        LogOutput.TypeCritical,
                        null,
                        LogOutput.ObjectContainer(e)
                    );
                }
            }
        }
    }
}
