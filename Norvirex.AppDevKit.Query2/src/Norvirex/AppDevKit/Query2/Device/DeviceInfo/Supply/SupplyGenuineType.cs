namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 純正品判別情報の種別です.
    /// </summary>
    public enum SupplyGenuineType
    {
        /// <summary>
        /// The default value, used when the genuine status was not reported.
        /// </summary>
        NonSpecified = 0,

        /// <summary>
        /// 純正品.
        /// </summary>
        Genuine = 1,

        /// <summary>
        /// 第三者互換品.
        /// </summary>
        NonGenuine = 2,

        /// <summary>
        /// リサイクル純正品.
        /// </summary>
        RecycledGenuine = 3,

        /// <summary>
        /// リサイクル第三者品.
        /// </summary>
        RecycledThirdParty = 4,
    }
}
