using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Patch code
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PATCHCODESUPPORT
    {
        /// <summary>
        /// Only the first supportedTypeNum entries of types are meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;    // True: support Patch code

        /** Number of barcode types supported (Size of array pointed by types).
         * This is only meaningful if cap is true. */
        public byte supportedTypeNum;

        /** Array of barcode types supported.
         * This is only meaningful if cap is true. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
        public PATCHCODE_TYPE[] types;
    }
}
