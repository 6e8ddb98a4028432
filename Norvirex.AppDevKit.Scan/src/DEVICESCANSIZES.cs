/*
 * Gives one AXIS size each for flatbed, simplex, duplex and card slot scanning, all measured in
 * the single unit field.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut maxCustomSize
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DEVICESCANSIZES
    {
        public AXIS flatbed;
        public AXIS simplex;
        public AXIS duplex;
        public AXIS cardSlot;
        public UNITTYPE unit;
    }
}
