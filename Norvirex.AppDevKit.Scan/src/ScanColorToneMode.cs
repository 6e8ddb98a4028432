namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Specifies the color Tone Mode of the scanner.
    /// </summary>
    public enum ScanColorToneMode
    {
        /// <summary>
        /// DocumentTone mode .
        /// </summary>
        DocumentTone = 0,        

        /// <summary>
        /// PhotoTone mode.
        /// </summary>
        PhotoTone = 1,

        /// <summary>
        /// The number of ColorToneMode.
        /// </summary>
        ColorToneModeNum = 2,
    }
}
