// Written from its caller (TopViewModel.HomeButtons.cs's RestoreDeviceManagerCurrentDeviceIfNeededAsync): the device the app was
// launched with (the application's stored current device) and the device manager's local and network devices.
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// How a device is connected: to this computer (USB) or over the network.
    /// </summary>
    public enum DeviceTypes
    {
        Local,
        Network,
    }

    public class LaunchAppDevice
    {
        public string Model { get; set; }

        public DeviceTypes DeviceType { get; set; }

        public string DeviceId { get; set; }
    }

    public class Settings
    {
        private static readonly Settings instance = new Settings();

        public static Settings GetInstance() => instance;

        /// <summary>
        /// The device the app was launched with: the application's stored current device.
        /// </summary>
        public LaunchAppDevice LaunchAppDevice
        {
            get
            {
                var device = ApplicationService.Instance.CurrentDevice;
                return new LaunchAppDevice
                {
                    Model = device?.ModelName,
                    DeviceType = DeviceTypesOf(device?.ConnectionInfo?.Interface),
                    DeviceId = device?.UniqueId,
                };
            }
        }

        internal static DeviceTypes DeviceTypesOf(ConnectionType? connection)
            => connection == ConnectionType.USB || connection == ConnectionType.USB_DIRECT ? DeviceTypes.Local : DeviceTypes.Network;
    }

    public partial class DeviceContext
    {
        public string DeviceId => this.DeviceInfoCapability?.UniqueId;

        /// <summary>
        /// The device has been chosen as the current one.
        /// </summary>
        public bool IsSelected { get; set; }
    }

    public static class LaunchAppDeviceExtensions
    {
        extension(ApplicationService.DeviceMgr dm)
        {
            public bool HasDevice => dm.CurrentDevice != null;

            public List<DeviceContext> LocalDevices
                => dm.DeviceHistoryList.Where(d => Settings.DeviceTypesOf(d.DeviceInfoCapability?.ConnectionInfo?.Interface) == DeviceTypes.Local).ToList();

            public List<DeviceContext> NetworkDevices
                => dm.DeviceHistoryList.Where(d => Settings.DeviceTypesOf(d.DeviceInfoCapability?.ConnectionInfo?.Interface) == DeviceTypes.Network).ToList();

            public void SetCurrentDevice(DeviceContext device) => dm.SetCurrentDeviceContext(device).Wait();
        }
    }
}
