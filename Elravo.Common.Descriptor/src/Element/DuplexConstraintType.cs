namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// Values 0 to 2 follow declaration order.
    /// </summary>
    public enum DuplexConstraintType
    {
        PC_PRINT,
        BORDERLESS_PC_PRINT,
        COPY_PRINT,
        // Named by Elravo.ADK (037/048) and not held above
        Default = 3,
        Edge = 4,
        Off = 5,

    }
}
