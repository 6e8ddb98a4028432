namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// XPS の記述言語に関する共通処理
    /// </summary>
    class XPSCommon
    {
        /// <summary>XPS の一番小さい単位：1/96 インチ</summary>
        public const double XPS_UNIT = 96;
        /// <summary>25.4mm=1インチ</summary>
        public const double MM_PER_INCH = 25.4;
        /// <summary>1mm=1000μ</summary>
        public const double MICRON_PER_MM = 1000;
    }
}
