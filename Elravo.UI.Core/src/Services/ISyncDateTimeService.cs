/*
 * Contract that synchronizes date and time for the given device.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface ISyncDateTimeService
    {
        void SyncDateTime(DeviceInfoCapability device);
    }
}
