namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// SKey operation mode.
    /// </summary>
    public enum ScanSKeyType
    {
        /// <summary>
        /// Unknown operation mode.
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// Select the Scan to Image operation mode.
        /// </summary>
        ScanToImage = 1,
        
        /// <summary>
        /// Select the Scan to OCR operation mode.
        /// </summary>
        ScanToOcr = 2,
        
        /// <summary>
        /// Select the Scan to Email operation mode.
        /// </summary>
        ScanToEmail = 3,

        /// <summary>
        /// Select the Scan to File operation mode.
        /// </summary>
        ScanToFile = 4,
    }
}
