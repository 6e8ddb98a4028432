using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for COLORTONE ERRDIFFUSION capabilities
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ERRORDIFFUSIONTONESUPPORT
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;   // Color tone supported or not
        /// <summary>
        /// Each range gives minimum, maximum and default, and is valid only when support is true.
        /// </summary>
        public PARAMETERRANGE brightness;
        public PARAMETERRANGE contrast;
    }
}
