/*
 * Flags for auto size, custom size and long paper, set where edge cut is impossible; each flag
 * marshals as a single byte.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut impossiblePaperSize
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUT_IMPOSSIBLE_PAPERSIZE
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool autoSize;
        [MarshalAs(UnmanagedType.U1)]
        public bool custom;
        [MarshalAs(UnmanagedType.U1)]
        public bool longPaper;
    }
}
