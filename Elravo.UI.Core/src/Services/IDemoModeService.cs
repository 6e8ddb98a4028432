/*
 * Declares the single call that supplies device capability data for demo mode.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IDemoModeService
    {
        DeviceInfoCapability GetDeviceInfo();
    }
}
