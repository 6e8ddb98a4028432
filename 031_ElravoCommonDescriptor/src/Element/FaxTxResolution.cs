namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// STANDARD is 0 and is the default.
    /// </summary>
    public enum FaxTxResolution
    {
        STANDARD,
        FINE
    }
}
