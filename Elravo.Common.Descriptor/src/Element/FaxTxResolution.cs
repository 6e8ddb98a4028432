namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// STANDARD is 0 and is the default.
    /// </summary>
    public enum FaxTxResolution
    {
        STANDARD,
        FINE,
        // Named by Elravo.ADK (037/048) and not held above
        Fine = FINE,
        Standard = STANDARD,

    }
}
