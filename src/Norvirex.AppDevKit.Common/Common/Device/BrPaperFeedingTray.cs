// Device kit lower layer (written from the kit's calls): paper input trays (items of OID_PrintPaperFeedingTraysSupport); the value is the device's tray number.
namespace Norvirex.Common.Device
{
    public enum BrPaperFeedingTray
    {
        BrPaperFeedingTrayAuto = 0,
        BrPaperFeedingTrayMP = 1,
        BrPaperFeedingTray1 = 2,
        BrPaperFeedingTray2 = 3,
        BrPaperFeedingTray3 = 4,
        BrPaperFeedingTray4 = 5,
        BrPaperFeedingTray5 = 6,
        BRFEEDTRAY_MAINTRAY = 7
    }
}
