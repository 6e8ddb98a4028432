namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Defines the drop out color of the scan.
    /// </summary>
    public enum ScanDropColor
    {
        /// <summary>
        /// Unknown color.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// No special color.
        /// </summary>
        None = 1,

        /// <summary>
        /// Red.
        /// </summary>
        Red = 2,

        /// <summary>
        /// Green.
        /// </summary>
        Green = 3,

        /// <summary>
        /// Blue.
        /// </summary>
        Blue = 4,

        /// <summary>
        /// White.
        /// </summary>
        White = 5,

        /// <summary>
        /// Cyan.
        /// </summary>
        Cyan = 6,

        /// <summary>
        /// Magenta.
        /// </summary>
        Magenta = 7,

        /// <summary>
        /// Yellow.
        /// </summary>
        Yellow = 8,
        /// <summary>
        /// Black.
        /// </summary>
        Black = 9,

        /// <summary>
        /// Custom color.
        /// </summary>
        Custom = 10,

        /// <summary>
        /// Chromatic color.
        /// </summary>
        Chromatic = 11,
    }
}
