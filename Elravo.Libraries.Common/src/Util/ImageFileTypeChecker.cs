/*
 * Identifies an image or PDF by matching the leading bytes of a buffer against fixed signatures
 * for PNG, JPEG, BMP, TIFF, GIF and PDF. GetImageFileType logs a hex dump of the buffer and then
 * tries each signature check in turn. It returns the first match, or null when none matches.
 */
using System.Linq;
using System.Text;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// This class gets the file type of an image from the header of image.
    /// </summary>
    public static class ImageFileTypeChecker
    {
        /// <summary>
        /// This method gets the file type of an image from the header of image.
        /// </summary>
        /// <param name="imageBuffer">The array of image to get the file type.</param>
        /// <return></return>
        public static ImageFileType? GetImageFileType(byte[] imageBuffer)
        {
            // imageBuffer must be non-null because its Length is read here. The whole buffer is
            // written as uppercase hex pairs separated by spaces, so bytes 0x0a and 0xff become
            // "0A FF".
            LogOutput.LogWriteAsync(LogOutput.Event.Debug, 
                $"In GetImageFileType {imageBuffer.Length} bytes on Header [{new StringBuilder().Append(System.BitConverter.ToString(imageBuffer)).Replace('-',' ').ToString().ToUpper()}]");

            // The order of these checks does not change the result, because each signature starts
            // with a different first byte.
            if (IsPng(imageBuffer))
            {
                return ImageFileType.PNG;
            }
            if (IsJpeg(imageBuffer))
            {
                return ImageFileType.JPG;
            }
            if (IsBmp(imageBuffer))
            {
                return ImageFileType.BMP;
            }
            if (IsTiff(imageBuffer))
            {
                return ImageFileType.TIFF;
            }
            if (IsGif(imageBuffer))
            {
                return ImageFileType.GIF;
            }
            if (IsPdf(imageBuffer))
            {
                return ImageFileType.PDF;
            }
            // The default of the nullable return type is null, which is also the result for an
            // empty buffer.
            return default;
        }

        internal static bool IsPng(byte[] signature)
        {
            var png = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 };
            // Take yields fewer bytes when the buffer is shorter than the signature, so
            // SequenceEqual returns false instead of throwing; a 3-byte buffer never matches here.
            return png.SequenceEqual(signature.Take(png.Length));
        }

        internal static bool IsJpeg(byte[] SOI)
        {
            var jpeg = new byte[] { 255, 216 };
            return jpeg.SequenceEqual(SOI.Take(jpeg.Length));
        }

        internal static bool IsBmp(byte[] Header)
        {
            var bmp = new byte[] { (byte)'B', (byte)'M' };
            return bmp.SequenceEqual(Header.Take(bmp.Length));
        }

        internal static bool IsTiff(byte[] Header)
        {
            // Both byte-order variants are accepted, and a match on either is reported as TIFF.
            var maybeBigEndian = new byte[] { (byte)'M', (byte)'M', 0x00, 0x2A };
            var maybeSmallEndian = new byte[] { (byte)'I', (byte)'I', 0x2A, 0x00 };
            var isTiffBigEndian = maybeBigEndian.SequenceEqual(Header.Take(maybeBigEndian.Length));
            var isTiffSmallEndian = maybeSmallEndian.SequenceEqual(Header.Take(maybeSmallEndian.Length));
            return isTiffBigEndian || isTiffSmallEndian;
        }

        internal static bool IsGif(byte[] Header)
        {
            var gif = new byte[] { (byte)'G', (byte)'I', (byte)'F' };
            return gif.SequenceEqual(Header.Take(gif.Length));
        }

        internal static bool IsPdf(byte[] Header)
        {
            var pdf = new byte[] { (byte)'%', (byte)'P', (byte)'D', (byte)'F' };
            return pdf.SequenceEqual(Header.Take(pdf.Length));
        }
    }
}
