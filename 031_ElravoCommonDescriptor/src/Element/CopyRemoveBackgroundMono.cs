namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// Starts at 1, so a zero value names no member.
    /// </summary>
    public enum CopyRemoveBackgroundMono
    {
        REMOVEBACKGROUNDMONO_OFF = 1,
        REMOVEBACKGROUNDMONO_AUTO,
        REMOVEBACKGROUNDMONO_LOW,
        REMOVEBACKGROUNDMONO_MEDIUM,
        REMOVEBACKGROUNDMONO_HIGH,
        // Named by Elravo.ADK (037/048) and not held above
        Erasure = 6,
        Nega = 7,
        Off = REMOVEBACKGROUNDMONO_OFF,
        On = 8,
        Smooth = 9,

    }
}
