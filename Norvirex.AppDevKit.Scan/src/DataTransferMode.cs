namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Data transfer mode.
    /// </summary>
    public enum DataTransferMode
    {
        /// <summary>
        /// Indicates that data transfer mode is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates the data transfer mode is Native mode.
        /// </summary>
        Native = 0x01,

        /// <summary>
        /// Indicates the data transfer mode is Memory mode.
        /// </summary>
        Memory = 2,

        /// <summary>
        /// Indicates the data transfer mode is File mode.
        /// </summary>
        File = 3,
    };
}
