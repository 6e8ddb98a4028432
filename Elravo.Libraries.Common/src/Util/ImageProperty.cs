/*
 * Holds an image's width, height and DPI, set once through the constructor with no validation of
 * the values.
 */
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// Width and Height of image
    /// </summary>
    public class ImageProperty
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int DPI { get; private set; }

        public ImageProperty(int width, int height, int dpi)
        {
            Width = width;
            Height = height;
            DPI = dpi;
        }
    }
}
