using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for anti bleedthrough
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SMOOTHINGPARAM
    {
        /// <summary>
        /// The level should lie within the support range.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bleedThrough;     // Anti bleedthrough
        [MarshalAs(UnmanagedType.U1)]
        public bool backgroundRemoval;// Driver based background removal
        /// <summary>
        /// The level is shared between both modes.
        /// </summary>
        public Int32 level;           // The strength of anti bleedthrough or background removal. Parameter-value (Min - Max)
    }
}
