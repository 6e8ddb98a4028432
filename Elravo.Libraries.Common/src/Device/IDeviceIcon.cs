/*
 * Fetches a device's large or small icon, either as Base64 text or as a memory stream, and each
 * call takes a timeout value.
 */
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;

namespace Elravo.Libraries.Common.Device
{
    public interface IDeviceIcon
    {
        Task<string> GetBase64EncodedStringLarge(DeviceInfoCapability deviceInfo, int timeout);
        Task<MemoryStream> GetDataStreamLarge(DeviceInfoCapability deviceInfo, int timeout);

        Task<string> GetBase64EncodedStringSmall(DeviceInfoCapability deviceInfo, int timeout);
        Task<MemoryStream> GetDataStreamSmall(DeviceInfoCapability deviceInfo, int timeout);
    }
}
