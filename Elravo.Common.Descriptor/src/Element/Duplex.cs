/*
 * Names duplex modes; after CardSlotPlasticCardDuplexON (3), every member aliases SIMPLEX,
 * FLIP_ON_LONG_EDGE or FLIP_ON_SHORT_EDGE.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum Duplex
    {
        SIMPLEX,
        FLIP_ON_LONG_EDGE,
        FLIP_ON_SHORT_EDGE,
        CardSlotPlasticCardDuplexON = 3,
        // Named by Elravo.ADK (037/048) and not held above
        LongEdge = FLIP_ON_LONG_EDGE,
        Off = SIMPLEX,
        ShortEdge = FLIP_ON_SHORT_EDGE,
        /// <summary>
        /// DUPLEX resolves to long-edge flipping (1) and DUPLEXTUMBLE to short-edge flipping (2).
        /// </summary>
        DUPLEX = FLIP_ON_LONG_EDGE,
        DUPLEXTUMBLE = FLIP_ON_SHORT_EDGE,
        DuplexLongEdgeBinding = FLIP_ON_LONG_EDGE,
        DuplexNone = SIMPLEX,
        DuplexShortEdgeBinding = FLIP_ON_SHORT_EDGE,
    }
}
