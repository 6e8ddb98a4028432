using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for edgefill function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGEFILLPARAM
    {
        /// <summary>
        /// The margin is applied only when this is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool specifiedArea;  // Edge fill the scanned image
        /// <summary>
        /// The fill colour should be one that the support record reports as available.
        /// </summary>
        public SELECTCOLOR color;   // White/Black
        public MARGINSIZE margin;   // Left/right/top/bottom captured area
    }
}
