namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Defines the setting type.
    /// </summary>
    public enum SettingType
    {
        /// <summary>
        /// Print color mono.
        /// </summary>
        PrintColorMono,

        /// <summary>
        /// Print paper size.
        /// </summary>
        PrintPaperSize,

        /// <summary>
        /// Print media type.
        /// </summary>
        PrintMediaType,

        /// <summary>
        /// Print quality.
        /// </summary>
        PrintQuality,

        /// <summary>
        /// Print borderless.
        /// </summary>
        PrintBorderless,

        /// <summary>
        /// Print layout.
        /// </summary>
        PrintLayout,

        /// <summary>
        /// Print duplex.
        /// </summary>
        PrintDuplex,

        /// <summary>
        /// Scan document size.
        /// </summary>
        ScanDocumentSize,

        /// <summary>
        /// Scan color type.
        /// </summary>
        ScanColorType,

        /// <summary>
        /// Scan duplex.
        /// </summary>
        ScanDuplex,

        /// <summary>
        /// Scan resolution.
        /// </summary>
        ScanResolution,

        /// <summary>
        /// Save file name.
        /// </summary>
        SaveFileName,

        /// <summary>
        /// Save directory name.
        /// </summary>
        SaveDirectoryName,

        /// <summary>
        /// Save file type.
        /// </summary>
        SaveFileType,

        /// <summary>
        /// Searchable PDF.
        /// </summary>
        SearchablePDF,

        /// <summary>
        /// High compression.
        /// </summary>
        HighCompressionPDF,

        /// <summary>
        /// Password PDF.
        /// </summary>
        PasswordPDF,

        /// <summary>
        /// Compression image.
        /// </summary>
        CompressionImage,

        /// <summary>
        /// Page split.
        /// </summary>
        PageSplit,

        /// <summary>
        /// TIFF compression type.
        /// </summary>
        TiffCompressionType,

        /// <summary>
        /// Plastic card mode.
        /// </summary>
        PlasticCard,

        /// <summary>
        /// Carrier sheet mode.
        /// </summary>
        CarrieSheet,

        /// <summary>
        /// Elravo two in one mode.
        /// </summary>
        ElravoTwoinone,

        /// <summary>
        /// Scan one to two mode.
        /// </summary>
        ScanOnetotwo,

        /// <summary>
        /// Letter legal mix mode.
        /// </summary>
        LetterLegalMix,

        /// <summary>
        /// Copy color mode.
        /// </summary>
        CopyColorMode,

        /// <summary>
        /// Number of copies.
        /// </summary>
        CopyNumCopies,

        /// <summary>
        /// Copy layout.
        /// </summary>
        CopyLayout,

        /// <summary>
        /// Copy enlarge reduce.
        /// </summary>
        CopyEnlargeReduce,

        /// <summary>
        /// Copy ratio.
        /// </summary>
        CopyRatio,

        /// <summary>
        /// Copy paper size scale.
        /// </summary>
        CopyPaperSizeScale,

        /// <summary>
        /// Copy remove background mono.
        /// </summary>
        CopyRemoveBackgroundMono,

        /// <summary>
        /// Copy remove background color.
        /// </summary>
        CopyRemoveBackgroundColor,

        /// <summary>
        /// Copy fit to page.
        /// </summary>
        CopyFitToPage,

        /// <summary>
        /// Copy density.
        /// </summary>
        CopyDensity,

        /// <summary>
        /// Copy quality.
        /// </summary>
        CopyQuality,

        /// <summary>
        /// Copy paper type.
        /// </summary>
        CopyPaperType,

        /// <summary>
        /// Copy paper size.
        /// </summary>
        CopyPaperSize,
    }
}
