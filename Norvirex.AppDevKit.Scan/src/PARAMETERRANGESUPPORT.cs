using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for adjusting device's parameters
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PARAMETERRANGESUPPORT
    {
        /// <summary>
        /// The range fields only matter when this is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;    // True: support parameter
        public Int32 min;   // Min value of parameter
        public Int32 max;   // Max value of parameter
        public Int32 def;   // Init value of parameter
    }
}
