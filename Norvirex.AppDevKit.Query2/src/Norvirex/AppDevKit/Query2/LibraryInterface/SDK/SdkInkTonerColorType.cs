/*
 * Zero-based colors, each one lower than the matching InkTonerColorType value.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public enum SdkInkTonerColorType
    {
        Black = 0x0,
        Cyan = 0x01,
        Magenta = 0x02,
        Yellow = 0x03
    }
}
