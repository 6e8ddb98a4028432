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
        // the same unit under the other spellings the kit's callers use (the scan core's inch unit counts 1/1000 inch)
        mm = Mm,
        Millimeter = Mm,
        MilliInch = 4,
        Inch = MilliInch,
        Micron = 6,
        MicroMeter,
        Milimeter = Mm,
        Percent = 9,
        INCHES,
        Pixel,
        // Named by Elravo.ADK (037/048) and not held above
        Point = 12,

    }
}
