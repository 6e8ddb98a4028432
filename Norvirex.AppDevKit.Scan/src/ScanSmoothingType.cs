namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Defines the type for background/bleed through smoothing and removal process.
    /// </summary>
    public enum ScanSmoothingType
    {
        /// <summary>
        /// Only bleed through removal process will be applied.
        /// </summary>
        BleedThroughRemoval = 0,

        /// <summary>
        /// Both background and bleed through removal process will be applied.
        /// </summary>
        BackgroundandBleedThroughRemoval = 1,
    }
}
