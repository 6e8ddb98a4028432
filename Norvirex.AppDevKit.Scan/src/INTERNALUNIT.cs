/*
 * MM_UNIT and GAMMA_UNIT share value 100, so the two compare equal.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum INTERNALUNIT
    {
        INCH_UNIT = 1000,
        MM_UNIT = 100,
        DEVICE_MM_UNIT = 10,
        GAMMA_UNIT = 100,
    }
}
