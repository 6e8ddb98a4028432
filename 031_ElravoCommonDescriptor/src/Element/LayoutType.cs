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
        N16Up = 9,
        N2Up = 10,
        N4Up = 11,
        N6Up = 12,
        N9Up = 13,
        NUp1 = 14,
        Off = 15,
        LayoutTypeNormal = 16,
    }
}
