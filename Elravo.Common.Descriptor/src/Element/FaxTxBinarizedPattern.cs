namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// SIMPLE is 0 and is the default.
    /// </summary>
    public enum FaxTxBinarizedPattern
    {
        SIMPLE,
        HALFTONE,
        // Named by Elravo.ADK (037/048) and not held above
        Auto = 2,
        Text = 3,

    }
}
