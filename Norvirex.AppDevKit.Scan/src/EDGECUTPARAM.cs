using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for scanImage function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUTPARAM
    {
        /// <summary>
        /// The rectangle only takes effect when this flag is set.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool adjust;    // Edge cut the scanned image
        public RECT rect;      // Left/right/top/bottom captured area
        /// <summary>
        /// The unit applies to all four rectangle edges.
        /// </summary>
        public UNITTYPE unit;  // Unit type (inch/mm/pixel)
    }
}
