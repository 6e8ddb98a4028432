// Device kit lower layer (written from the kit's calls): File formats the services read and write.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// File formats the services read and write. The parts spell one format several ways; those spellings are the same value.
    /// </summary>
    public enum FileType
    {
        BMP,
        JPEG,
        PDF,
        PNG,
        TIFF,
        XPS,
        GIF,
        Xml,
        TIFFG3,
        Xhtml,
        TIFFG4,
        Mtiff,
        Html,
        Rtf,
        WordProcessorText,
        ImageFile,
        Image,
        Document,
        TXT,
        // the ADK (037) names the documents the print service takes so
        Office = Document,
        Bmp = BMP,
        bmp = BMP,
        Bitmap = BMP,
        JPG = JPEG,
        Jpeg = JPEG,
        jpeg = JPEG,
        Pdf = PDF,
        pdf = PDF,
        Png = PNG,
        png = PNG,
        Tiff = TIFF,
        tiff = TIFF,
        Xps = XPS,
        gif = GIF
    }
}
