/*
 * Output file formats, from BMP (0) through RTF (11), selected by SKEYINFO_FILETYPE.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum FILETYPE
    {
        BMP,
        JPEG,
        TIFF,
        PNG,
        IMAGE_PDF,
        SECURE_PDF,
        SEARCHABLE_PDF,
        HIGHCOMPRESSION_PDF,
        XPS,
        TXT,
        HTML,
        RTF,
    }
}
