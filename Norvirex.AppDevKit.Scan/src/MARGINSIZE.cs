/*
 * Four integer margins with their unit; EDGEFILLPARAM and SKEYINFO_ADJUSTMARGIN embed it.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct MARGINSIZE
    {
        public Int32 left;
        public Int32 right;
        public Int32 top;
        public Int32 bottom;
        /// <summary>
        /// One unit governs all four margins above.
        /// </summary>
        public UNITTYPE unit;
    }
}
