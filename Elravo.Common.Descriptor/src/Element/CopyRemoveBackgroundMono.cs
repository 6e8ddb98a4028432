/*
 * Names monochrome background-removal settings, with values starting at 1.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum CopyRemoveBackgroundMono
    {
        REMOVEBACKGROUNDMONO_OFF = 1,
        REMOVEBACKGROUNDMONO_AUTO,
        REMOVEBACKGROUNDMONO_LOW,
        REMOVEBACKGROUNDMONO_MEDIUM,
        REMOVEBACKGROUNDMONO_HIGH,
        WhiteLevel3 = 6,
        // Named by Elravo.ADK (037/048) and not held above
        Erasure = 7,
        Nega = 8,
        /// <summary>
        /// Only Off aliases an upper-case member; Auto, High, Low and Medium are separate values 11
        /// to 14, so Auto differs from REMOVEBACKGROUNDMONO_AUTO (2).
        /// </summary>
        Off = REMOVEBACKGROUNDMONO_OFF,
        On = 9,
        Smooth = 10,
        Auto = 11,
        High = 12,
        Low = 13,
        Medium = 14,
    }
}
