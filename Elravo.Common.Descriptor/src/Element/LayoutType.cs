/*
 * Names page layouts: upper-case members count 0 to 8, and later ones take explicit values up to
 * 43 or alias earlier members.
 */
namespace Elravo.Common.Descriptor.Element
{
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
        N16Up = 9,
        N2Up = 10,
        N4Up = 11,
        N6Up = 12,
        N9Up = 13,
        NUp1 = 14,
        Off = 15,
        LayoutTypeNormal = 16,
        // Named by Elravo.ADK (037/048) and not held above
        StandardPerSheet_16Up = 17,
        StandardPerSheet_1Up = 18,
        StandardPerSheet_2Up = 19,
        StandardPerSheet_4Up = 20,
        StandardPerSheet_9Up = 21,
        /// <summary>
        /// Type1 aliases Off (15), not L1IN1 (0) or NUp1 (14); Type2, Type4, Type9 and Type16 alias
        /// the matching NUp members.
        /// </summary>
        Type1 = Off,
        Type16 = N16Up,
        Type2 = N2Up,
        Type2X1 = 25,
        Type2X2 = 26,
        Type4 = N4Up,
        Type9 = N9Up,
        // Named by Elravo.ADK (037/048) and not held above
        LayoutVertical1x2 = 29,
        LayoutVertical2x2 = 30,
        LayoutVertical3x3 = 31,
        LayoutVertical4x4 = 32,
        NonLayout = 33,
        Booklet = 34,
        FourInOne = 35,
        LayoutType1in1 = 36,
        LayoutType2in1 = 37,
        LayoutType4in1 = 38,
        N_Up = 39,
        /// <summary>
        /// None also equals Off, so None, Type1 and Off all compare equal at 15.
        /// </summary>
        None = Off,
        OneInOne = 41,
        TwoInOne = 42,
        Borderless = 43,
    }
}
