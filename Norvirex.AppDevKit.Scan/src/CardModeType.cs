namespace Norvirex.AppDevKit.Scan
{
    public enum CardModeType
    {
        /// <summary>
        /// Zero is the default, so an uninitialised field means no card mode.
        /// </summary>
        NoCardMode = 0,      // No Card mode
        AutoSize600dpiInADF, // Auto Size 600dpi in ADF mode
        AutoSizeInADF,       // Auto Size in ADF mode
        AutoSizeInSlot,      // 8 x 5.5 inches (Auto document size)
        CardSize,            // 3.3 x 4.3 inches
    };
}
