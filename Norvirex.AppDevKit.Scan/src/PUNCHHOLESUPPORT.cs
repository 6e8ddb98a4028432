using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Punchhole
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PUNCHHOLESUPPORT
    {
        /// <summary>
        /// The colour flags matter only when this is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;        // True: support Punchhole
        [MarshalAs(UnmanagedType.U1)]
        public bool white;      // support white color
        [MarshalAs(UnmanagedType.U1)]
        public bool nearbyColor;   // support NEARBYCOLOR
    }
}
