namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消費品区分.
    /// </summary>
    public enum SuppliesType
    {
        /// <summary>
        /// インク系.
        /// </summary>
        Ink_Toner = 0,

        /// <summary>
        /// 紙系.
        /// </summary>
        Paper,

        /// <summary>
        /// 不明.
        /// </summary>
        Unknown
    }
}
