namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// Expresses capability which device supports
    /// </summary>
    public enum Capability
    {
        #region Capability
        /// <summary>
        /// Device supports "QueryStatus"
        /// </summary>
        QueryStatus = 0,

        /// <summary>
        /// Device supports "QueryFirmwareInfo"
        /// </summary>
        QueryFirmwareInfomation,
        #endregion Capability
    }
}
