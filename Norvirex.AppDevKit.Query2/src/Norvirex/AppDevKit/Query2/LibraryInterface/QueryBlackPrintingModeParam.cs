namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// None means the value could not be read; it is not a printing mode.
    /// </summary>
    public enum QueryBlackPrintingModeParam
    {
        /// <summary>
        /// 取得できなかった
        /// </summary>
        None = 0,

        /// <summary>
        /// 通常印刷
        /// </summary>
        NormalPrinting = 1,

        /// <summary>
        /// モノクロ印刷
        /// </summary>
        BlackPrinting = 2,

        /// <summary>
        /// モノクロ印刷を実行できない
        /// より正しい表現で書くと、表現できない
        /// </summary>
        BlackPrintingDisable = 3,
        // Named by Elravo.ADK (037/048) and not held above
        Black = 4,

    }
}
