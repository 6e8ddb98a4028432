using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface For Check Device info
    /// </summary>
    public interface ICheckDeviceInfoService  
    {
        /// <summary>
        /// Check if deviceInfoCapability valid.
        /// </summary>
        /// <param name="deviceInfoCapability">Device information capability.</param>
        /// <returns>Check result and error message.</returns>
        (bool, string) HasValidIPAddress(DeviceInfoCapability deviceInfoCapability);
    }
}
