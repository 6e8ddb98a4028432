/*
 * Names, as a PAPERTYPE per paper source, the largest standard paper size for which edge cut can
 * be controlled.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut maxFixedSize
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUT_CONTROLLABLE_MAX_FIXEDSIZE
    {
        public PAPERTYPE flatbed;
        public PAPERTYPE adfSimplex;
        public PAPERTYPE adfDuplex;
        public PAPERTYPE cardslot;
    }
}
