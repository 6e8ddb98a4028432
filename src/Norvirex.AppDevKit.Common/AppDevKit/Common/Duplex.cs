// Device kit lower layer (written from the kit's calls): One- or two-sided operation.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// One- or two-sided operation. The parts spell one setting several ways: OFF, NoDuplex, OneSided,
    /// Simplex and None are Off; TwoSidedPortrait is LongEdge; TwoSidedLandscape is ShortEdge
    /// (same values). Duplex is two-sided with the binding edge left open.
    /// </summary>
    public enum Duplex
    {
        Off,
        LongEdge,
        ShortEdge,
        Duplex,
        OFF = Off,
        NoDuplex = Off,
        OneSided = Off,
        Simplex = Off,
        None = Off,
        TwoSidedPortrait = LongEdge,
        TwoSidedLandscape = ShortEdge
    }
}
