/*
 * Updates a device's firmware from its info, the device password and a setup, and returns an error
 * code.
 */
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Device;

namespace Elravo.Libraries.Common.Umbrella
{
    public interface IFirmwareUpdateSetup
    {
        Task<ElravoCoreErrorCode> UpdateAsync(DeviceInfoCapability deviceInfo, string devicePassword, FirmwareUpdateSetup setup);
    }
}
