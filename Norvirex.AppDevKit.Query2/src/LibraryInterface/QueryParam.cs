namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// Identifys a request to communicate with device
    /// </summary>
    public enum QueryParam
    {
        #region QueryParam
        /// <summary>
        /// Request to get information about current device state
        /// </summary>
        GetStatus = 0,

        /// <summary>
        /// Request to get information about firmware
        /// </summary>
        GetFirmwareInfo,

        /// <summary>
        /// Request to get number of sheets scanned
        /// </summary>
        GetScanCount,

        /// <summary>
        /// Request to get fax memory info
        /// </summary>
        GetFaxMemoryInfo,

        /// <summary>
        /// Request to get secure function lock info
        /// </summary>
        GetSecureFunctionLockInfo,
        #endregion QueryParam
    }
}
