/*
 * Asks the IADKDeviceServiceWrapper registered with RDI, resolved anew on every call, whether the
 * device is connected.
 */
using Elravo.Common.DI;
using Elravo.Common.Error;
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK
{
    public class ADKDevice : IADKDevice
    {
        public bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress)
        {
            return RDI.Resolve<IADKDeviceServiceWrapper>().ConnectionCheck(deviceInfo, out newAddress);
        }
    }
}
