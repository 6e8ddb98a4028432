/*
 * Gives the allowed minimum and maximum for each of the five color tone adjustments;
 * COLORTONESUPPORT embeds it as its range.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for color tone capability
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORTONERANGE
    {
        public POSSIBLERANGE brightness;
        public POSSIBLERANGE contrast;
        public POSSIBLERANGE shadow;
        public POSSIBLERANGE highlight;
        public POSSIBLERANGE gamma;
    }
}
