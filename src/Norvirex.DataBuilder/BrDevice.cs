// Norvirex.Common.Device pieces used by printing (written from 007's calls).
namespace Norvirex.Common.Device
{
    public enum BrContentType
    {
        Text,
        Photo,
        TextAndPhoto,
    }

    /// <summary>
    /// Output resolution in dots per inch.
    /// </summary>
    public class BrResolution
    {
        public int XDpi { get; set; }
        public int YDpi { get; set; }

        public BrResolution() { }

        public BrResolution(int xDpi, int yDpi)
        {
            XDpi = xDpi;
            YDpi = yDpi;
        }
    }
}
