/*
 * Declares the same connection-check signature as IADKDevice for a service wrapper.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

namespace Elravo.ADK
{
    public interface IADKDeviceServiceWrapper
    {
        bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress);
    }
}
