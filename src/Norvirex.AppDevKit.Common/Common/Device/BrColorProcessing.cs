// Device kit lower layer (written from the kit's calls): colour mode of print or scan data.
namespace Norvirex.Common.Device
{
    public enum BrColorProcessing
    {
        Bw,
        Grayscale,
        Fullcolor,
        kBinary,
        kColor,
        kDither
    }
}
