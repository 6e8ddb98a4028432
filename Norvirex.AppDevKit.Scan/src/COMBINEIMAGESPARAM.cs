using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for Combine images
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COMBINEIMAGESPARAM
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool execute;    // To combine or not to combine
        public UInt32 width;    // Width
        public UInt32 height;   // Height
        public UInt32 space;    // Space
        public UNITTYPE unit;   // Unit type (inch/mm/pixel)
    }
}
