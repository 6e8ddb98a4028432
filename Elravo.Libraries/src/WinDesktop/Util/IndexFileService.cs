/*
 * Reads an image's pixel width, height and horizontal DPI with System.Drawing, truncating the DPI
 * to an int. Any failure to load the file yields an ImageProperty of all zeros instead of an
 * exception.
 */
using Elravo.Libraries.Common.Util;
using Elravo.Common.Util;
using Elravo.Common.DI;
using System.Drawing;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class IndexFileService : IIndexFileService
    {
        public ImageProperty GetImageProperty(string path)
        {
            try
            {
                using var image = Image.FromFile(path);
                return new ImageProperty(image.Width, image.Height, (int)image.HorizontalResolution);
            }
            catch
            {
                return new ImageProperty(0, 0, 0);
            }

        }
    }

}
