/*
 * Selects how color tone is adjusted; COLORTONEPARAM carries the choice.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum ColorToneAdjustmentMethod
    {
        NoColorToneAdjustment,
        ColorToneAuto,
        ColorToneCustom,
        ColorToneSpecifyMode,
    }
}
