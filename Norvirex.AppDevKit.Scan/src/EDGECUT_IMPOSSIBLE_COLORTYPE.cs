/*
 * One flag per color type, set where edge cut cannot be applied; each field marshals as one byte
 * (U1) rather than the default four-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut impossibleColorType
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUT_IMPOSSIBLE_COLORTYPE
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool blackAndWhite;
        [MarshalAs(UnmanagedType.U1)]
        public bool errorDiffusion;
        [MarshalAs(UnmanagedType.U1)]
        public bool trueGray;
        [MarshalAs(UnmanagedType.U1)]
        public bool color256;
        [MarshalAs(UnmanagedType.U1)]
        public bool color24bit;
    }
}
