/*
 * Whether an image is divided, and if so left-right or top-bottom.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum IMAGEDIVIDETYPE
    {
        DIVIDE_NONE,
        DIVIDE_LEFTRIGHT,
        DIVIDE_TOPBOTTOM,
    }
}
