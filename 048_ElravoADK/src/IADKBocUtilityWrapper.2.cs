/*
 * Declares operations for creating a utility, registering a PIN and reading BOC enable and status
 * values for a device.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.ADK.Utility;
using Norvirex.AppDevKit.Utility.Boc;
using Norvirex.AppDevKit.Common;


namespace Elravo.ADK
{
    public interface IADKBocUtilityWrapper
    {
        void CreateUtility();
        AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin);
        AdkBocEnableResult GetBocEnableStatus(DeviceInfoCapability devInfo);
        AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo);

    }
}
