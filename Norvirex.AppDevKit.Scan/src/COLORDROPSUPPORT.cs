using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Color Drop function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORDROPSUPPORT
    {
        /// <summary>
        /// This field is marshalled as one byte to match the native boolean width.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                    // True: support Color Drop
        /// <summary>
        /// This is the set of colours that may be dropped, embedded inline.
        /// </summary>
        public SUPPORTCOLORTYPES colorType; // Target colors for Color Drop
    }
}
