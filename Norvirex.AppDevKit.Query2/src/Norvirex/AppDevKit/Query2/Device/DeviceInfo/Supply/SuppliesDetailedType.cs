namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品の詳細種別.
    /// レーザー装置は [ INK_TONER ]/[ INK_TONER_BLACK ] となる.
    /// </summary>
    public enum SuppliesDetailedType
    {
        /// <summary>
        /// モノクロトナー.
        /// </summary>
        BlackInkToner = 0x01,

        /// <summary>
        /// シアン.
        /// </summary>
        CyanInkToner = 0x02,

        /// <summary>
        /// マゼンタ.
        /// </summary>
        MagentaInkToner = 0x03,

        /// <summary>
        /// イエロー.
        /// </summary>
        YellowInkToner = 0x04,

        /// <summary>
        /// 本体1段目給紙トレイ.
        /// </summary>
        PaperTray1 = 201,

        /// <summary>
        /// 本体2段目給紙トレイ.
        /// </summary>
        PaperTray2 = 202,

        /// <summary>
        /// 本体3段目給紙トレイ.
        /// </summary>
        PaperTray3 = 203,

        /// <summary>
        /// 本体4段目給紙トレイ.
        /// </summary>
        PaperTray4 = 204,

        /// <summary>
        /// 本体5段目給紙トレイ.
        /// </summary>
        PaperTray5 = 206,

        /// <summary>
        /// 本体6段目給紙トレイ.
        /// </summary>
        PaperTray6 = 207,

        /// <summary>
        /// 未知の消耗品.
        /// </summary>
        Unknown = -1,
    }
}
