namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// Starts at 1. The single-page TIFF and PDF formats are 7 and 8.
    /// </summary>
    public enum ImageFileType
    {
        JPG = 1,
        PNG,
        BMP,
        TIFF,
        GIF,
        PDF,
        SinglePageTIFF,	
        SinglePagePDF,
        JP2K,
        JPEG,
        J2K,
        // Named by Elravo.Libraries.Windows (024) and not held above
        PDF_A,
        JTIF,
        JTIF_A
    }
}
