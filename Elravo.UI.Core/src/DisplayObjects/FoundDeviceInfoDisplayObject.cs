/*
 * Wraps a discovered device's capability record for a device-selection list. The name, connection
 * type and a one-line description are computed once in the constructor and never change. Only the
 * image path can be set later, and setting it raises a change notification so bound views refresh.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using Elravo.Common.Descriptor.Device;
    using Elravo.Common.Descriptor.Element;
    using Elravo.UI.Core.Services;
    using Elravo.UI.Core.Util;

    public class FoundDeviceInfoDisplayObject : MvxNotifyPropertyChanged
    {
        private string deviceImagePath;

        public FoundDeviceInfoDisplayObject(DeviceInfoCapability deviceInfo, bool isSelectedDevice, bool isSupportedDevice)
        {
            this.DeviceInfo = deviceInfo;
            this.DeviceName = CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName);
            this.ConnectionType = deviceInfo.ConnectionInfo.Interface;
            this.IsSelectedDevice = isSelectedDevice;
            this.IsSupportedDevice = isSupportedDevice;

            // The description depends on support and interface. Unsupported devices show a
            // localized not-supported message, supported IPv4 network devices show their address,
            // and every other supported interface shows an empty string.
            if (isSupportedDevice)
            {
                if (deviceInfo.ConnectionInfo.Interface == ConnectionType.IPV4_NETWORK)
                {
                    // An IPv4 device whose IpAddress is null or empty falls back to its NodeName.
                    this.DeviceDescription = !string.IsNullOrEmpty(deviceInfo.ConnectionInfo.IpAddress) ? deviceInfo.ConnectionInfo.IpAddress : deviceInfo.ConnectionInfo.NodeName;
                }
                else
                {
                    this.DeviceDescription = string.Empty;
                }
            }
            else
            {
                // The string service is resolved from the MvvmCross container only on this
                // unsupported branch.
                var displayStringService = Mvx.Resolve<IDisplayStringService>();
                this.DeviceDescription = displayStringService.GetString("DEV_SELECT_DEVICE_NOTSUPPORTED");
            }
        }

        public DeviceInfoCapability DeviceInfo { get; private set; }

        public string DeviceImagePath
        {
            get
            {
                return this.deviceImagePath;
            }

            set
            {
                this.deviceImagePath = value;
                this.RaisePropertyChanged(() => this.DeviceImagePath);
            }
        }

        public string DeviceName { get; private set; }

        public string DeviceDescription { get; private set; }

        public Elravo.Common.Descriptor.Element.ConnectionType ConnectionType { get; private set; }

        public bool IsSelectedDevice { get; private set; }

        public bool IsSupportedDevice { get; private set; }
    }
}
