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
        Bmp = 34,
        Dcf = 29,
        JPG = 30,
        Jpeg = 35,
        LtrOffice = 31,
        LtrTiffColor = 32,
        LtrXps = 36,
        Office = 33,
        OfficeOoxml = 37,
        Pdf = 38,
        Tiff = 39,
        bmp = 40,
        gif = GIF,
        jpeg = 41,
        pdf = 42,
        png = PNG,
        tiff = 43,
        // Named by Elravo.ADK (037/048) and not held above
        OutputFileType_Bmp = 44,
        OutputFileType_Jpeg = 45,
        OutputFileType_MultiJpeg = 46,
        OutputFileType_MultiTiff = 47,
        OutputFileType_Pdf = 48,
        OutputFileType_Png = 49,
        OutputFileType_Tiff = 50,
        OutputFileType_Txt = 51,
        OutputFileType_Xps = 52,


    }
}
