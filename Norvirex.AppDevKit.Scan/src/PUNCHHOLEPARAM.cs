using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the parameter for PunchHole function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PUNCHHOLEPARAM
    {
        /// <summary>
        /// The fill colour is used only when remove is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool remove;         // To remove hole or not
        public SELECTCOLOR fillColor;    // Color to fill hole in
    }
}
