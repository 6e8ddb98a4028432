/*
 * Declares image helpers that take either a file path or raw bytes. They decode a bitmap at a
 * given pixel width, read pixel size and orientation, and invert black and white.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IBitmapService
    {
        /// <summary>
        /// The bitmap comes back typed as object, so callers must know which concrete image type
        /// the implementation returns.
        /// </summary>
        object CreateBitmapImage(string filePath, int decodePixelWidth);
        object CreateBitmapImage(byte[] bytes, int decodePixelWidth);
        PixelSize GetImageSize(string filePath);
        PixelSize GetImageSize(byte[] bytes);
        Orientation GetOrientationFromFile(string filePath);
        bool InvertBlackAndWhite(string filePath);
    }
}
