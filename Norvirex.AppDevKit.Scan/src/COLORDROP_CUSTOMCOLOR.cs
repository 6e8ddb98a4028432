using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter definition for COLORDROPPARAM/COLORDROPSUPPORT
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORDROP_CUSTOMCOLOR
    {
        /// <summary>
        /// These three bytes are adjacent, so the native side may insert padding before the 32-bit
        /// level that follows.
        /// </summary>
        public Byte redVal;         // Value = 0-255
        public Byte greenVal;       // Value = 0-255
        public Byte blueVal;        // Value = 0-255
        /// <summary>
        /// This value is unsigned, so it can never be negative.
        /// </summary>
        public UInt32 level;
        [MarshalAs(UnmanagedType.U1)]
        public bool keepDarkColor;
    }
}
