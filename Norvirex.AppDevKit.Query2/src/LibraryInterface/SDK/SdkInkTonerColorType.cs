namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// Color type of used ink or toner
    /// </summary>
    public enum SdkInkTonerColorType
    {
        #region SdkInkTonerColorType
        /// <summary>
        /// Black
        /// </summary>
        Black = 0,

        /// <summary>
        /// Cyan
        /// </summary>
        Cyan,

        /// <summary>
        /// Magenta
        /// </summary>
        Magenta,

        /// <summary>
        /// Yellow
        /// </summary>
        Yellow,
        #endregion SdkInkTonerColorType
    }
}
