using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Color Tone function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORTONESUPPORT
    {
        /// <summary>
        /// The two arrays below are fixed inline arrays sized by the mode count.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                    // True: support Color Tone
        public COLORTONERANGE range;        // Range setting for each parameter
        // trueGrayDef[0] -> ColorToneMode::DocumentTone
        // trueGrayDef[1] -> ColorToneMode::PhotoTone
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ColorToneMode.ColorToneModeNum)]
        public COLORTONEDEFAULT[] trueGrayDef;
        // colorDef[0] -> ColorToneMode::DocumentTone
        // colorDef[1] -> ColorToneMode::PhotoTone
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ColorToneMode.ColorToneModeNum)]
        public COLORTONEDEFAULT[] colorDef;
    }
}
