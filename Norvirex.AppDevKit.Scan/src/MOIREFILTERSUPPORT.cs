using System;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Moire filter
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct MOIREFILTERSUPPORT
    {
        /// <summary>
        /// The other fields matter only when this is true.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool cap;             // True: support Moire Filter
        /// <summary>
        /// The def value should lie within min and max.
        /// </summary>
        public Int32 min;            // Min value of parameter
        public Int32 max;            // Max value of parameter
        public Int32 def;            // Init value of paramter
        /// <summary>
        /// This is the highest resolution at which the filter applies.
        /// </summary>
        public UInt32 maxResolution; // Max value of X/Y resolution
    }
}
