using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for patchcode function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PATCHCODEPARAMETER
    {
        /// <summary>
        /// The array must hold exactly PATCHCODE_TYPE_MAXNUM entries, currently seven.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool execute;    // To execute patch code function
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
        public PATCHCODE_TYPE[] types;     // Barcode Type

        /** Number of elements in the array pointed by types. */
        public UInt16 typesNum;
    }
}
