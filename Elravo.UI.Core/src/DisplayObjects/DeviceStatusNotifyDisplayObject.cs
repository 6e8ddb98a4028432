/*
 * Builds the list of watched devices for a notification display and keeps the current one as an
 * index into that list. Each device gets a status icon looked up by unique id in a status map. The
 * list is built once on first read, so the map must be set before then. Selecting a device clears
 * the cached image bytes and reports the new id through the callback.
 */
using Elravo.Functions.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.DisplayObjects
{
    public class DeviceStatusNotifyDisplayObject : DeviceStatusDisplayObject
    {
        private Action<string> actionOnSelectedDeviceChanged;
        private object deviceImage;
        private List<DeviceInfoDisplayObject> deviceList;
        /// <summary>
        /// Latest status for each device, keyed by unique id; it is only read while DeviceList is
        /// first built.
        /// </summary>
        private Dictionary<string, DeviceStatus> recentDeviceStatuses;
        private string targetId;

        public override DeviceInfoDisplayObject CurrentDevice
        {
            get
            {
                // An index of -1, left when no list entry matched the id, means there is no
                // current device.
                if (currentDeviceIdx < 0)
                    return null;
                return DeviceList[currentDeviceIdx];
            }
            set
            {
                currentDeviceIdx = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == value.DeviceInfo.UniqueId);
                // Clearing the cached bytes makes DeviceImage read the new device's image on its
                // next access.
                deviceImage = null;
                actionOnSelectedDeviceChanged(CurrentDevice.DeviceInfo.UniqueId);

            }
        }

        /// <summary>
        /// True when at least one watched device is listed.
        /// </summary>
        public bool DeviceCount => DeviceList.Count > 0;

        public object DeviceImage
        {
            get
            {
                // The bytes are cached after the first read; a change of current device clears
                // the cache.
                if (deviceImage != null)
                    return deviceImage;

                var path = TopViewModel.GetDeviceImage(CurrentDevice?.DeviceInfo);
                // An empty path is not cached, so the lookup is tried again on the next read.
                if (string.IsNullOrEmpty(path))
                    return null;

                deviceImage = Mvx.Resolve<IFileService>().ReadAllBytesInFile(path);
                return deviceImage;
            }
        }

        /// <summary>
        /// True until DeviceImage has been read successfully for the current device.
        /// </summary>
        public bool UseDefaultIcon => deviceImage == null;

        public override List<DeviceInfoDisplayObject> DeviceList
        {
            get
            {
                if (deviceList != null)
                    return deviceList;

                // Keeps only watched devices from the history, sorted by short name; once the list
                // exists, later history changes are not picked up.
                deviceList = ApplicationService.Instance.DeviceManager.DeviceHistoryList
                    .Where(d => d.IsWatching)
                    .Select(d => new DeviceInfoDisplayObject(d, null)
                                  {
                                      StatusIcon = GetStatusIcon(d)
                                  })
                    .OrderBy(d => d.ShortDeviceName)
                    .ToList();

                return deviceList;
            }
        }

        private string GetStatusIcon(DeviceContext deviceContext)
        {
            // A device with no entry in the status map, or any other failure, gets an empty icon
            // path instead of an exception.
            try
            {
                return displayIconService.Get(
                    DeviceStatusService.GetDeviceStatusType(recentDeviceStatuses[deviceContext.DeviceInfoCapability.UniqueId]));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public DeviceStatusNotifyDisplayObject(DeviceContextContainer dc, DeviceStatus deviceStatus,
            Dictionary<string, DeviceStatus> recentDeviceStatuses, Action<string> actionOnSelectedDeviceChanged)
        {
            this.actionOnSelectedDeviceChanged = actionOnSelectedDeviceChanged;
            // This must be stored before DeviceList is first read on the line after next, because
            // building the list looks up each device's status here.
            this.recentDeviceStatuses = recentDeviceStatuses;
            targetId = dc == null ? string.Empty : dc.DeviceInfo.UniqueId;
            // With no container the target id is empty, and an id that matches no entry leaves the
            // index at -1.
            currentDeviceIdx = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == targetId);
            UpdateStatus(deviceStatus, dc?.DeviceInfo);
        }
    }
}
