using System;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for edge cut
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct RECT
    {
        /// <summary>
        /// The field order is left, top, right, bottom, which differs from MARGINSIZE.
        /// </summary>
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }
}
