namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// SIMPLEX is 0 and is the default.
    /// </summary>
    public enum Duplex
    {
        SIMPLEX,
        FLIP_ON_LONG_EDGE,
        FLIP_ON_SHORT_EDGE,
        CardSlotPlasticCardDuplexON = 3,
        FlipOnLeftRight = 4,
        FlipOnTopBottom = 5,
        NONE = 6,
        None = 7,
        Off = 8,
        On = 9,
        OneSide = 10,
        Single = 11,
        TwoSide = 12,
        DUPLEX_BOTH = 13,
    }
}
