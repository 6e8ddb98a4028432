namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 純正品判別情報のインク/トナー色です.
    /// </summary>
    public enum SupplyGenuineColorType
    {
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
