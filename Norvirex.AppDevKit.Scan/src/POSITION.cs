/*
 * Placement values, horizontal (left, center, right) then vertical (top, bottom).
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum POSITION
    {
        LEFT,
        CENTER,
        RIGHT,
        TOP,
        BOTTOM,
    }
}
