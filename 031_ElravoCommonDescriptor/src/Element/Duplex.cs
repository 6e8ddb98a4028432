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
        // Named by Elravo.ADK (037/048) and not held above
        LongEdge = 3,
        Off = 5,
        ShortEdge = 4,

    }
}
