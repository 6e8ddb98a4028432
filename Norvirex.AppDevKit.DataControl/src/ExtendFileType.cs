/*
 * Maps a FileType to a lowercase file extension with its leading dot. Tiff gives the four-letter
 * ".tiff".
 */
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendFileType
    {
        internal static string ToExtensionString(this FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Jpeg:
                    return ".jpg";

                case FileType.Bitmap:
                    return ".bmp";

                case FileType.Tiff:
                    return ".tiff";

                case FileType.Png:
                    return ".png";

                case FileType.Xml:
                    return ".xml";

                case FileType.Pdf:
                    return ".pdf";

                // Unlisted types give an empty string, so appending the result to a base name
                // leaves the name unchanged.
                default:
                    return "";
            }
        }
    }
}
