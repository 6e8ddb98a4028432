/*
 * Vertical, horizontal, or both directions; REMOVELINEPARAM and REMOVELINESUPPORT use it.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum LINEDIRECTION
    {
        LINE_VERTICAL,
        LINE_HORIZONTAL,
        LINE_VERTICAL_HORIZONAL,
    }
}
