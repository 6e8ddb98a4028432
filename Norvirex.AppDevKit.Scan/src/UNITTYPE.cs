/*
 * Measurement unit for sizes and margins: inch, millimetre or pixel.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum UNITTYPE
    {
        INCH,
        MM,
        PIXEL,
    }
}
