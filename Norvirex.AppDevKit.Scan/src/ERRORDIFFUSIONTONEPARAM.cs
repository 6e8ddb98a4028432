using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for COLORTONE ERRDIFFUSION capabilities
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ERRORDIFFUSIONTONEPARAM
    {
        /// <summary>
        /// These two values should lie within the matching ranges in the support record.
        /// </summary>
        public Int32 brightness;
        public Int32 contrast;
    }
}
