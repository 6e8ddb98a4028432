// The wizard's connection types (missing from 027), written from their callers.
// Values: the page resources "USB", "LAN", "WLAN" in App.xaml hold the same numbers; RunSoftwareInstallViewModel reads 1 as USB.
namespace MainInst.Common.WindowMessageUtility
{
    enum ConnectType
    {
        NONE = 0,
        USB = 1,
        LAN = 2,
        WLAN = 3,
    }
}
