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
        StandardPerSheet_16Up = 9,
        StandardPerSheet_1Up = 10,
        StandardPerSheet_2Up = 11,
        StandardPerSheet_4Up = 12,
        StandardPerSheet_9Up = 13,
        Type1 = 14,
        Type16 = 15,
        Type2 = 16,
        Type2X1 = 17,
        Type2X2 = 18,
        Type4 = 19,
        Type9 = 20,
        // Named by Elravo.ADK (037/048) and not held above
        LayoutVertical1x2 = 21,
        LayoutVertical2x2 = 22,
        LayoutVertical3x3 = 23,
        LayoutVertical4x4 = 24,
        NonLayout = 25,


    }
}
