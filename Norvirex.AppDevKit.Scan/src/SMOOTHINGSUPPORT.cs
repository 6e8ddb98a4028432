using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for anti bleedthrough
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SMOOTHINGSUPPORT
    {
        /// <summary>
        /// The level is valid only if one of these flags is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bleedThroughCap;      // Anti bleedthrough
        [MarshalAs(UnmanagedType.U1)]
        public bool removeBackgroundCap;  // Driver based background removal
        public PARAMETERRANGE level;      // The strength of anti bleedthrough or background removal. Parameter-value (Min - Max)
                                          // This member is invalid if both bleedThroughCap and removeBackgroundCap are false.
    }
}
