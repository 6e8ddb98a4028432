namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
    /// <summary>
    /// SNMPによる給紙テーブルの排紙先
    /// </summary>
    public enum BrPaperEjectionTray
    {
        /// <summary>
        /// Values follow the SNMP ejection codes, so renumbering breaks decoding.
        /// </summary>
        Auto = 0,
        Tray1 = 1,
        Mailbox1 = 2,
        Mailbox2 = 3,
        Mailbox3 = 4,
        Mailbox4 = 5,
        /// <summary>
        /// Mailbox1 to Mailbox5 run on from 2 to 6, one past their mailbox number.
        /// </summary>
        Mailbox5 = 6,
        /// <summary>
        /// Multiple Exit（MX用Stacker）
        /// </summary>
        Mx_Stacker = 7,
        /// <summary>
        /// Multiple Exit（MX用Sorter）
        /// </summary>
        Mx_Sorter = 8,
        /// <summary>
        /// 小冊子
        /// </summary>
        SFL = 9
    }
}
