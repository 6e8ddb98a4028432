/*
 * Loads firmware onto one device using a password. It checks for firmware updates either for one
 * device, returning a code, or for a device list, returning a list of results.
 */
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Umbrella
{
    public interface ILoadFirmware
    {
        Task<ElravoCoreErrorCode> LoadFirmware(DeviceInfoCapability deviceInfo, string password);
        Task<ElravoCoreErrorCode> DoCheckFirmwareUpdate(DeviceInfoCapability deviceInfo);
        Task<List<CheckFirmwareUpdateResult>> DoCheckFirmwareUpdate(List<DeviceContextContainer> deviceList);
    }
}
