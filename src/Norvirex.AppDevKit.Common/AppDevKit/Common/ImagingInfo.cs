// Device kit lower layer (written from the kit's calls): the page a print or fax job images to.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// The paper size, the resolution and the imageable area in pixels at that resolution.
    /// </summary>
    public class ImagingInfo
    {
        public class PixelArea
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public ImagingInfo(RectSize paperSize, Resolution resolution, PixelArea imageableArea)
        {
            PaperSize = paperSize;
            Resolution = resolution;
            ImageableArea = imageableArea;
        }

        public RectSize PaperSize { get; }
        public Resolution Resolution { get; }
        public PixelArea ImageableArea { get; }
    }
}
