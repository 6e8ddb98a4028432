/*
 * Tone modes; ColorToneModeNum equals two and sizes COLORTONESUPPORT's default arrays.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum ColorToneMode
    {
        DocumentTone,
        PhotoTone,
        ColorToneModeNum,
    }
}
