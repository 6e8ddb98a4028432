/*
 * Fill colors; edge fill, punch hole and tear fill settings choose one.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum SELECTCOLOR
    {
        WHITE,
        GRAY,
        BLACK,
        RED,
        GREEN,
        BLUE,
        NEARBYCOLOR,
    }
}
