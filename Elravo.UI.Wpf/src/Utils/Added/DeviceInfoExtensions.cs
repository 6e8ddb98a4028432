// Written from its callers (the notifier's status-popup atoms, warning folders and offline checker): the name Windows
// knows a registered device by.
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Wpf.Utils
{
    public static class DeviceInfoExtensions
    {
        public enum GetFriendlyDeviceType
        {
            Printer,
            Scanner,
            ForScan,
        }

        /// <summary>
        /// The driver installs the printer queue and the scanner under the model name.
        /// </summary>
        public static string GetFriendlyName(this DeviceInfoCapability deviceInfo, GetFriendlyDeviceType type = GetFriendlyDeviceType.Printer)
        {
            return deviceInfo.ModelName;
        }
    }
}
