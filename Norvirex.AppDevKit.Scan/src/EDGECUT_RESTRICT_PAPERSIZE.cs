/*
 * Flags for fixed, auto and custom paper sizes that carry an edge cut restriction; the U1
 * attributes keep each flag one byte wide.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgecut restrictPaperSize.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUT_RESTRICT_PAPERSIZE
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool fixedSize;
        [MarshalAs(UnmanagedType.U1)]
        public bool autoSize;
        [MarshalAs(UnmanagedType.U1)]
        public bool custom;
    }
}
