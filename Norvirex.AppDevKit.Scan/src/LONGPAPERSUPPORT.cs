using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Long paper
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LONGPAPERSUPPORT
    {
        /// <summary>
        /// Lengths are in the unit given by the field below.
        /// </summary>
        public UInt32 simplexMaxLength; // Max length in simplex mode
        public UInt32 duplexMaxLength;  // Max length in duplex mode
        public UNITTYPE unit;           // Unit type (inch/mm/pixel)
        /// <summary>
        /// This is an unsigned 32-bit value covering both axes.
        /// </summary>
        public UInt32 maxResolution;    // Max value of X/Y resolution
    }
}
