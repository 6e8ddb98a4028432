// Device kit lower layer (written from the kit's calls): Interface a device is reached through.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Interface a device is reached through. NETWORK/NET and USB are other spellings of Network and Usb (same value).
    /// </summary>
    public enum ConnectionType
    {
        Network,
        Usb,
        File,
        Browse,
        Std_Network,
        Virtual,
        Remote,
        USB_HOST,
        Bluetooth,
        Mfp,
        Msp,
        TCP_IP,
        ESBluetooth,
        CONTAINER_APP_DEVICE,
        LAN,
        LOCAL,
        WIRELESS,
        Wifi,
        NETWORK = Network,
        NET = Network,
        USB = Usb,
        // the ADK's converters (037) read a network device's address under this name
        Wireless_Network = Network,
        // 038's Windows print names a network device so
        Ethernet = Network,
        // Named by Elravo.ADK (037/048) and not held above
        NetworkTcpIp = 18,

    }
}
