namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// The N-in-1 layouts are 0 to 4; the 1-to-N layouts are 5 to 8.
    /// </summary>
    public enum LayoutType
    {
        L1IN1,
        L2IN1,
        L4IN1,
        L9IN1,
        L16IN1,
        L1TO2,
        L1TO4,
        L1TO9,
        L1TO16,
        // Named by Elravo.ADK (037/048) and not held above
        StandardPerSheet_16Up,
        StandardPerSheet_1Up,
        StandardPerSheet_2Up,
        StandardPerSheet_4Up,
        StandardPerSheet_9Up,
        Type1,
        Type16,
        Type2,
        Type2X1,
        Type2X2,
        Type4,
        Type9,

    }
}
