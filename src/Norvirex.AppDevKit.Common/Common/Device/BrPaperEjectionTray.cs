// Device kit lower layer (written from the kit's calls): paper output trays (items of OID_PrintPaperEjectionTray); the value is the device's tray number.
namespace Norvirex.Common.Device
{
    public enum BrPaperEjectionTray
    {
        AutoTray = 0,
        StandardBin = 1
    }
}
