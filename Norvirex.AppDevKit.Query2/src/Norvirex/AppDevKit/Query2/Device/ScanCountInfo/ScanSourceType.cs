namespace Norvirex.AppDevKit.Query2.Device.ScanCountInfo
{
    /// <summary>
    /// スキャン種別.
    /// </summary>
    public enum ScanSourceType
    {
        /// <summary>
        /// 不明.
        /// </summary>
        UnKnown = -1,

        /// <summary>
        /// ADF スキャン.
        /// </summary>
        ADF_Simplex = 1,

        /// <summary>
        /// フラットベッドスキャン.
        /// </summary>
        FlatBed = 2,

        /// <summary>
        /// ADF 両面スキャン.
        /// </summary>
        ADF_Duplex = 3,

        /// <summary>
        /// 全種合計.
        /// Other の場合はそのまま表示すればよい.
        /// </summary>
        Total = 4,
    }
}
