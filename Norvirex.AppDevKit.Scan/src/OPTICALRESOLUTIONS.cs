/*
 * Holds one AXIS value per paper source: flatbed, ADF simplex, ADF duplex and card slot.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct OPTICALRESOLUTIONS
    {
        public AXIS flatbed;
        public AXIS adfSimplex;
        public AXIS adfDuplex;
        public AXIS cardSlot;
    }
}
