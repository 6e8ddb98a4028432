/*
 * Rotation in 90-degree steps, valued 0 to 3 for 0 to 270 degrees.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum IMAGEORIENTATION
    {
        ROT0 = 0,
        ROT90,
        ROT180,
        ROT270,
    };
}
