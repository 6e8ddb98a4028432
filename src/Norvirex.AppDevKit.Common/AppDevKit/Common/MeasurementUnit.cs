// Device kit lower layer (written from the kit's calls): Units of RectSize and areas.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Units of RectSize and areas. The members are the names the kit's callers use.
    /// </summary>
    public enum MeasurementUnit
    {
        Micrometer,
        Mm,
        mm,
        Millimeter,
        MilliInch,
        Inch,
        Micron,
        MicroMeter,
        Milimeter,
        Percent,
        INCHES,
        Pixel,
        // Named by Elravo.ADK (037/048) and not held above
        Point = 12,

    }
}
