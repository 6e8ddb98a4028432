/*
 * ShowError takes a core error code and device capabilities and returns a bool.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.Functions.WF
{
    public interface IJobOperationWaitingBase
    {
        bool ShowError(ElravoCoreErrorCode elravoCoreErrorCode, DeviceInfoCapability deviceInfo);
    }
}
