namespace Norvirex.AppDevKit.Scan
{
    public enum IMAGEQUALITYTYPE
    {
        /// <summary>
        /// Zero is the default, normal quality.
        /// </summary>
        QUALITY_NORMAL, // Normal quality
        QUALITY_COPY,   // Copy quality
        QUALITY_LABELCOPY,  // Label copy quality
    }
}
