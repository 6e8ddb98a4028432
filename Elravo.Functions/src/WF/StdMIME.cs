/*
 * Lists MIME type strings per format, with two aliases each for TIFF, BMP and PNG; FILE holds a
 * plain marker string rather than a MIME type.
 */
namespace Elravo.Functions.WF
{
    public class STDMIME
    {
        public static readonly string[] PDF = { "application/pdf" };
        public static readonly string[] TIFF = { "image/tiff", "image/x-tiff" };
        public static readonly string[] BMP = { "image/x-bmp", "image/x-ms-bmp" };
        public static readonly string[] PNG = { "image/x-png", "image/png" };
        public static readonly string[] JPEG = { "image/jpeg" };
        public static readonly string[] FILE = { "FILE" };
    }
}
