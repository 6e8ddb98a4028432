using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for color tone capability
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORTONEDEFAULT
    {
        /// <summary>
        /// This is one byte, followed by five 32-bit tone values in fixed order.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool isEnabled;  // Color tone effect
        public Int32 brightness;
        public Int32 contrast;
        public Int32 shadow;
        public Int32 highlight;
        public Int32 gamma;
    }
}
