using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for color drop function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORDROPPARAM
    {
        /// <summary>
        /// Every field is marshalled as one byte and read in declared order, so reordering or
        /// retyping any member shifts the layout that the native library sees.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool drop;                   // Color Drop function
        [MarshalAs(UnmanagedType.U1)]
        public bool chromaticColor;         // To drop chromatic color
        [MarshalAs(UnmanagedType.U1)]
        public bool dropRed;                // To drop red
        [MarshalAs(UnmanagedType.U1)]
        public bool dropGreen;              // To drop green
        [MarshalAs(UnmanagedType.U1)]
        public bool dropBlue;               // To drop blue
        [MarshalAs(UnmanagedType.U1)]
        public bool custom;                 // To drop custom color
        /// <summary>
        /// This is embedded by value after the six one-byte flags rather than held as a reference.
        /// </summary>
        public COLORDROP_CUSTOMCOLOR customColor;    // parameter for customer color
    }
}
