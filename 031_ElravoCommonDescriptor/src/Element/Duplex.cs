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
    }
}
