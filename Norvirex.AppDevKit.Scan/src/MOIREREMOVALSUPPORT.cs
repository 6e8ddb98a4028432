using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Moire removal
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MOIREREMOVALSUPPORT
    {
        /// <summary>
        /// The resolution below matters only when this is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;             // True: support Moire removal
        public UInt32 maxResolution; // Max value of X/Y resolution
    }
}
