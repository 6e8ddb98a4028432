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
        SecurePdf,
        Ppt,
        Ppsx,
        OfficeOpenXML_Searchable,
        PDF_IS,
        OCRedTIFF,
        OCRedPDF_I,
        OCRedPDF_IS,
        MERGED_PDF,
        OPDF,
        SPDF
    }
}
