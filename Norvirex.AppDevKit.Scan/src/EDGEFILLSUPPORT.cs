using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Edge Fill
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGEFILLSUPPORT
    {
        /// <summary>
        /// The white and black flags only matter when this is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;            // True: support Edge Fill
        [MarshalAs(UnmanagedType.U1)]
        public bool white;          // support white color
        [MarshalAs(UnmanagedType.U1)]
        public bool black;          // support black color
    }
}
