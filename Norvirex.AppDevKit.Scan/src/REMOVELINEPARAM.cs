using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for line removal function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct REMOVELINEPARAM
    {
        /// <summary>
        /// The lengths below are in the unit given by the unit field.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool lineRemove;        // Remove line
        public LINEDIRECTION direction;     // Remove vertical or horizontal line
        public UInt32 minLength;            // Min length of line to remove
        /// <summary>
        /// Both lengths are unsigned, so zero is the smallest value.
        /// </summary>
        public UInt32 dashedLength;         // Max dashed length of line to remove
        public UNITTYPE unit;               // Unit type (inch/mm/pixel)
    }
}
