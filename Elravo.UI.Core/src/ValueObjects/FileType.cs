namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// File type.
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// File type is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// BMP file type.
        /// </summary>
        Bmp = 1,

        /// <summary>
        /// JPEG file type.
        /// </summary>
        Jpeg = 2,

        /// <summary>
        /// TIFF file type.
        /// </summary>
        Tiff = 3,

        /// <summary>
        /// PNG file type.
        /// </summary>
        Png = 4,

        /// <summary>
        /// GIF file type.
        /// </summary>
        Gif = 5,

        /// <summary>
        /// XPS file type.
        /// </summary>
        Xps = 6,

        /// <summary>
        /// PDF(Version 1.5) file type.
        /// </summary>
        Pdf = 7,

        /// <summary>
        /// PDF/A-1(Version 1.5, Archivable) file type.
        /// </summary>
        Pdfa = 8,

        /// <summary>
        /// MS-WORD file type.
        /// </summary>
        Msword = 9,

        /// <summary>
        /// EXCEL file type.
        /// </summary>
        Excel = 10,

        /// <summary>
        /// POWER-POINT file type.
        /// </summary>
        Powerpoint = 11,

        /// <summary>
        /// TEXT file type.
        /// </summary>
        Text = 12,

        /// <summary>
        /// EXECUTABLE file type.
        /// </summary>
        Exe = 13,

        /// <summary>
        /// RICH-TEXT file type.
        /// </summary>
        Rtf = 14,
        ORG = 15,
        Xdw = 16,
        // named by the Mac push-scan dialog (006 PushScanSettingDialogService)
        RedactionPortableDocumentFormat = 17,
    }
}
