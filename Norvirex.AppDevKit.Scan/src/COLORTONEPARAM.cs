/*
 * Holds a color tone request: which adjustment method and mode to use, plus manual brightness,
 * contrast, shadow, highlight and gamma values.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for color tone capabilities
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct COLORTONEPARAM
    {
        public ColorToneAdjustmentMethod method;
        public ColorToneMode mode;
        public Int32 manualBrightness;
        public Int32 manualContrast;
        public Int32 manualShadow;
        public Int32 manualHighlight;
        public Int32 manualGamma;
    }
}
