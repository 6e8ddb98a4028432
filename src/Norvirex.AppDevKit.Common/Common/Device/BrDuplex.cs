// Device kit lower layer (written from the kit's calls): two-sided mode of print or scan data.
namespace Norvirex.Common.Device
{
    public enum BrDuplex
    {
        None,
        Long,
        Short,
        Simplex,
        TwoSidedLandscape,
        TwoSidedPortrait
    }
}
