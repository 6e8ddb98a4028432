namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Fill color after crop.
    /// </summary>
    public enum ScanFillColor
    {
        /// <summary>
        /// Fill color is white.
        /// </summary>
        White = 0,

        /// <summary>
        /// Fill color is black.
        /// </summary>
        Black = 1,

        /// <summary>
        /// Fill color is adjacent color.
        /// </summary>
        NearByColor = 2,
    }
}
