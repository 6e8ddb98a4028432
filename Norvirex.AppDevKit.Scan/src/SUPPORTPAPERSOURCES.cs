using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for paper source setting
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SUPPORTPAPERSOURCES
    {
        /// <summary>
        /// Each flag is one byte, in the order flatbed, simplex, duplex, card slot.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool flatbed; // FlatBed
        [MarshalAs(UnmanagedType.U1)]
        public bool adfSimplex; // ADF(Simplex scan)
        [MarshalAs(UnmanagedType.U1)]
        public bool adfDuplex; // ADF(Duplex scan)
        [MarshalAs(UnmanagedType.U1)]
        public bool cardslot; // Card slot
    }
}
