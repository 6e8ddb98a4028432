using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for Low Speed Mode
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LOWSPEEDMODEPARAM
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool execute; // Execute or not
        /// <summary>
        /// This should be a multiple of the support interval within its min and max.
        /// </summary>
        public UInt32 delayTime; // Delay time
    }
}
