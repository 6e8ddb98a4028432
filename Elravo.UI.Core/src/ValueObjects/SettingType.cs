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
        BackGroundColor = 38,
        BackGroundMono = 39,
        Borderless = 40,
        CPY_COPY_DENSITY = 41,
        CPY_COPY_FIXED_MAGNIFICATION = 42,
        CPY_COPY_LAYOUT = 43,
        CPY_COPY_PAPERSIZE = 44,
        CPY_COPY_PAPER_TYPE = 45,
        CPY_COPY_QUALITY = 46,
        CPY_COPY_REMOVE_BACKGROUND_COLOR = 47,
        CPY_COPY_REMOVE_BACKGROUND_MONO = 48,
        ColorMode = 49,
        Density = 50,
        DocumentSize = 51,
        Duplex = 52,
        Layout = 53,
        LayoutType = 54,
        MediaSize = 55,
        MediaType = 56,
        PRT_COPY_COLORTYPE = 57,
        PRT_COPY_QULITY = 58,
        PaperSize = 59,
        PaperSizeScale = 60,
        PaperType = 61,
        PrintColorType = 62,
        Print_BorderlessPrint = 63,
        Print_ColorType = 64,
        Print_LayoutType = 65,
        Print_MediaSize = 66,
        Print_PrintQuality = 67,
        Quality = 68,
        Resolution = 69,
        Scan_CarrierSheetMode = 70,
        Scan_CompressImage = 71,
        Scan_FileFormat = 72,
        Scan_FileType = 73,
        Scan_HighCompressionPdf = 74,
        Scan_LetterLegalMix = 75,
        Scan_OutputFolder = 76,
        Scan_PdfPassword = 77,
        Scan_PlasticCardMode = 78,
        Scan_SearchablePdf = 79,
        Scan_Split = 80,
        Scan_TiffCompressionType = 81,
        Scan_TwoInOne = 82,
        TextList = 83,
        // named by the Mac front end's services (006)
        CopyLayoutIDCopyOrientation = 84,
        ScanIncludingSheet = 85,
        LetterLegalMixFixedSetting = 86,
    }
}
