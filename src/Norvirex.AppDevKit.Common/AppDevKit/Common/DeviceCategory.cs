// Device kit lower layer (written from the kit's calls): Kind of device.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Kind of device. The members are the names the kit's callers use.
    /// </summary>
    public enum DeviceCategory
    {
        Printer,
        VirtualPrinter,
        Scanner,
        File,
        VirtualDevice,
        InkJet,
        Laser,
        ADFDevice,
        NetworkPrinter,
        NetworkLaserPrinter,
        VirtualGenericLaserDevice,
        Undefined,
        SCAN,
        FAX,
        UNAVAILABLE,
        Output,
        // what a network printer and a network MFP report in the MIB: the kit's print service takes them as these
        PRINT = NetworkPrinter,
        MFP = NetworkLaserPrinter,
        // Named by Elravo.ADK (037/048) and not held above
        None = 16,
        Reserved1 = 17,
        SMFP = 18,

    }
}
