namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// NO_PREFIX is 0, so an unset field means no prefix.
    /// </summary>
    public enum FaxTxDialPrefixMode
    {
        NO_PREFIX,
        AUTO,
        // Named by Elravo.ADK (037/048) and not held above
        Admin = 2,
        User = 3,

    }
}
