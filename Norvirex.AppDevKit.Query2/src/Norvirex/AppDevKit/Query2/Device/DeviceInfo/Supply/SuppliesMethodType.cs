namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// インク装置方式.
    /// </summary>
    public enum SuppliesMethodType
    {
        /// <summary>
        /// 未知.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// カートリッジ交換型.
        /// </summary>
        Cartridge = 0,

        /// <summary>
        /// ワンタッチ交換型.
        /// </summary>
        SimpleCartridge = 1,

        /// <summary>
        /// インク吸入タンク型.
        /// </summary>
        Tank = 2,
    }
}
