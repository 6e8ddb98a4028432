namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// UNKNOWN is 3 and comes last; OFF, which is 0, is the default.
    /// </summary>
    public enum DeviceAutoDialPrefixMode
    {
        OFF,
        ON,
        ALWAYS,
        UNKNOWN,
        // Named by Elravo.ADK (037/048) and not held above
        Dp1 = 4,
        Dp2 = 5,
        None = 6,
        Unspecified = 7,
        // modes a device reports that no member above names
        OnlyPbx = 8,
        ReplacePbxOnly = 9,
        DefaultMode = 10,

    }
}
