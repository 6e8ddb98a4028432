// Device kit lower layer (written from the kit's calls): One- or two-sided operation.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// One- or two-sided operation. The members are the names the kit's callers use.
    /// </summary>
    public enum Duplex
    {
        Simplex,
        OneSided,
        TwoSidedLandscape,
        TwoSidedPortrait,
        Duplex,
        None,
        LongEdge,
        NoDuplex,
        Off,
        ShortEdge,
        OFF
    }
}
