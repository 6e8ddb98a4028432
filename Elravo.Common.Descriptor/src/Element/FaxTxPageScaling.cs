namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// NO_SCALING_AT_ORIGIN is 0 and is the default.
    /// </summary>
    public enum FaxTxPageScaling
    {
        NO_SCALING_AT_ORIGIN, 
        FIT_TO_PAGE,
        FIT_TO_PAGE_WITH_AUTO_ROTATION,
        // Named by Elravo.ADK (037/048) and not held above
        AlwaysScaled = 3,
        LargeOnly = 4,
        NotScaled = 5,

    }
}
