/*
 * Contract deciding IPS support for a device, given an extra caller-supplied flag.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IIsSupportIPSService
    {
        bool IsSupportIPS(DeviceInfoCapability device, bool isSupportIPSForNet);
    }
}
