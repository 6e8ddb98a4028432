/*
 * Declares a device service contract holding only a connection check.
 */
namespace Elravo.ADK
{
    public interface IADKDeviceServiceWrapper
    {
        bool ConnectionCheck(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, out string newAddress);
    }
}
