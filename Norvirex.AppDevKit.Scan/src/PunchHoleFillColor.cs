namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Punch hole fill color.
    /// </summary>
    public enum PunchHoleFillColor
    {
        /// <summary>
        /// Fill color is white.
        /// </summary>
        White = 0,

        /// <summary>
        /// Fill color is adjacent color.
        /// </summary>
        NearByColor = 1,
    };
}
