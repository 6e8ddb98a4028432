using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SUPPORTCOLORTYPES
    {
        /// <summary>
        /// Each flag is one byte, in a fixed order that the native side relies on.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool blackAndWhite;		// This result is Error Diffusion
        [MarshalAs(UnmanagedType.U1)]
        public bool errorDiffusion;
        [MarshalAs(UnmanagedType.U1)]
        public bool trueGray;			// This result is Grayscale
        [MarshalAs(UnmanagedType.U1)]
        public bool color256;
        [MarshalAs(UnmanagedType.U1)]
        public bool color24bit;         // This result is Full color
        /// <summary>
        /// This differs from color256 and is a separate flag.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool color256table;
        /// <summary>
        /// Auto colour is listed last, unlike COLORTYPE where it is zero.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool autoColor;          // This result is AutoColor
    }
}
