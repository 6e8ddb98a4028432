using System;

namespace Norvirex.AppDevKit.Scan
{
    public enum PATCHCODE_TYPE // Barcode Type
    {
        /// <summary>
        /// Zero is none, and MAXNUM sizes the fixed patch code arrays.
        /// </summary>
        PATCHCODE_NONE,   // None
        TYPE_1,           // Type T1 of barcode
        TYPE_2,           // Type T2 of barcode
        TYPE_3,           // Type T3 of barcode
        TYPE_4,           // Type T4 of barcode
        TYPE_T,           // Type TT of barcode
        TYPE_6,           // Type T6 of barcode
        /// <summary>
        /// Adding a type before this grows every patch code array.
        /// </summary>
        PATCHCODE_TYPE_MAXNUM,
    }
}
