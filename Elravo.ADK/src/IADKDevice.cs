/*
 * Declares a device connection check returning a bool and an address string.
 */
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK
{
    public interface IADKDevice
    {
        bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress);
    }
}
