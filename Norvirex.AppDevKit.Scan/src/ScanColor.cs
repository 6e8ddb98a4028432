namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Specifies the color mode of the scan.
    /// </summary>
    public enum ScanColor
    {
        /// <summary>
        /// Binary color (monochrome).
        /// </summary>
        BlackAndWhite = 0,

        /// <summary>
        /// Gray Scale.
        /// </summary>
        Gray = 1,

        /// <summary>
        /// True Gray scale (requires private codes).
        /// </summary>
        TrueGray = 2,

        /// <summary>
        /// 24Bit Color.
        /// </summary>
        Color24bit = 3,

        /// <summary>
        /// Auto detect.
        /// </summary>
        Auto = 4,
    }
}
