/*
 * Names background-removal settings, with values starting at 1.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum CopyRemoveBackgroundColor
    {
        REMOVEBACKGROUNDCOLOR_OFF = 1,
        REMOVEBACKGROUNDCOLOR_LOW,
        REMOVEBACKGROUNDCOLOR_NORMAL,
        REMOVEBACKGROUNDCOLOR_HIGH,
        ColorLevel3 = 5,
        // Named by Elravo.ADK (037/048) and not held above
        Nega = 6,
        /// <summary>
        /// Only Off aliases an upper-case member (1); High, Low and Medium are separate values 9,
        /// 10 and 11.
        /// </summary>
        Off = REMOVEBACKGROUNDCOLOR_OFF,
        On = 7,
        Smooth = 8,
        High = 9,
        Low = 10,
        Medium = 11,
    }
}
