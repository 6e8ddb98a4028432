using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for nullification an edge function.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TEARFILLPARAM
    {
        /// <summary>
        /// The colour and area are used only when execute is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool execute;   // To execute (TRUE) or not to execute (FALSE)
        public SELECTCOLOR color;
        /// <summary>
        /// fillArea uses the unit given by the unit field.
        /// </summary>
        public UInt32 fillArea;
        public UNITTYPE unit;  // Unit type (inch/mm/pixel)
    }
}
