using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Adjust margin
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SUPPORTADJUSTLEVEL
    {
        /// <summary>
        /// The level is not valid when the target is background removal.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                 // True: support Adjust margin
        public Int32 level;              // Init value of paramter, The strength of Adjust margin. when adjustment target Remove background, it will become invalid value. 
    }
}
