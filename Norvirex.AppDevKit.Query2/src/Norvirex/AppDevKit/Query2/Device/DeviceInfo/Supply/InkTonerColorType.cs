namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// インク/トナーのインク/トナー色です.
    /// </summary>
    public enum InkTonerColorType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0x0,

        /// <summary>
        /// 黒色.
        /// </summary>
        Black = 0x01,

        /// <summary>
        /// シアン.
        /// </summary>
        Cyan = 0x02,

        /// <summary>
        /// マゼンダ.
        /// </summary>
        Magenta = 0x03,

        /// <summary>
        /// イエロー.
        /// </summary>
        Yellow = 0x04,
    }
}
