/*
 * Largest custom size for edge cut on flatbed, ADF simplex, ADF duplex and card slot, each as an
 * AXIS.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut maxCustomSize
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUT_CONTROLLABLE_MAX_CUSTOMSIZE
    {
        public AXIS flatbed;
        public AXIS adfSimplex;
        public AXIS adfDuplex;
        public AXIS cardslot;
    }
}
