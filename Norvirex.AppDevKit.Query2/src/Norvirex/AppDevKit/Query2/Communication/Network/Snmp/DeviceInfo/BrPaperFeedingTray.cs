namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
    // for detecting snmp if = 0 then auto = 1 then mpf = 2 then tray1 = 3 then tray2 = 4 then tray3 = 5 then tray4 = 6 then tray5
    public enum BrPaperFeedingTray
    {
        /// <summary>
        /// The SNMP value is one less than the tray position, so Tray1 is 2 and Tray5 is 6.
        /// </summary>
        AutoTray = 0,
        MPTray = 1,
        Tray1 = 2,
        Tray2 = 3,
        Tray3 = 4,
        Tray4 = 5,
        Tray5 = 6
    }
}
