using Elravo.Common.Descriptor.Device;
using Elravo.Common.Util;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Class for the printer display information used on the printer status display screen (basket-in setting).
    /// </summary>
    public class DeviceStatusBasketinDisplayObject : DeviceStatusDisplayObject
    {
        private string targetId;

        /// <summary>
        /// Current printer information displayed in the printer selection dialog
        /// </summary>
        public override DeviceInfoDisplayObject CurrentDevice
        {
            // A negative index means the target printer was not found in DeviceList, so no current
            // device is shown instead of an out-of-range read.
            get => currentDeviceIdx < 0 ? null : DeviceList[currentDeviceIdx];
            // The value passed in must not be null. A device whose UniqueId is not in DeviceList
            // stores -1, and the getter then returns null.
            set => currentDeviceIdx = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == value.DeviceInfo.UniqueId);
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="deviceStatus"></param>
        public DeviceStatusBasketinDisplayObject(DeviceInfoCapability dc, DeviceStatus deviceStatus)
        {
            // A null capability becomes an empty id, so only a list entry with an empty UniqueId
            // could match it.
            targetId = dc == null ? string.Empty : dc.UniqueId;
            // The index is found before UpdateStatus runs. If no entry matches, it stays -1 and
            // CurrentDevice reads as null.
            currentDeviceIdx = DeviceList.FindIndex(d => d.DeviceInfo.UniqueId == targetId);

            UpdateStatus(deviceStatus, dc);
        }
    }
}
