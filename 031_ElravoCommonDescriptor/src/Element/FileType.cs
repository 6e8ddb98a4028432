namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// JPEG is 0; the numbers do not match ImageFileType, where JPG is 1.
    /// </summary>
    public enum FileType
    {
        JPEG,
        BMP,
        TIFF,
        PNG,
        XML,
        PDF,
        GIF,
        HTML,
        RTF,
        TXT,
        MULTI_TIFF,
        XPS,
        PDFA,
        PDF_COMPACT,
        JP2K,
        FullTextPdf,
        DocumentPDF,
        Docx,
        Xlsx,
        Pptx,
        Pdf_I,
        Tiff_I,
        FTIFF,
        PushScanHTML,
        PushScanHTML_PDF,
        PushScanXPS,
        SepTiff,
        SepCompTiff,
        MultiPageBmp,
        // Named by Elravo.ADK (037/048) and not held above
        Bmp = BMP,
        Dcf,
        JPG,
        Jpeg = JPEG,
        LtrOffice,
        LtrTiffColor,
        LtrXps = XPS,
        Office,
        OfficeOoxml = XML,
        Pdf = PDF,
        Tiff = TIFF,
        bmp = BMP,
        gif = GIF,
        jpeg = JPEG,
        pdf = PDF,
        png = PNG,
        tiff = TIFF,

    }
}
