// Device kit lower layer (written from the kit's calls): a width and height in inches.
namespace Norvirex.Common.Device
{
    public struct BrSizeF
    {
        public BrSizeF(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }
}
