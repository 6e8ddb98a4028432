using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Low Speed Mode
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LOWSPEEDMODESUPPORT
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                // True: support Low Speed Mode
        /// <summary>
        /// Values are in milliseconds, and valid delays run from min to max.
        /// </summary>
        public UInt32 delayTimeMin;     // Min delay time (UNIT is [ms])
        public UInt32 delayTimeMax;     // Max delay time (UNIT is [ms])
        /// <summary>
        /// The delay time must be a multiple of this, for example 100 gives 100, 200, and so on.
        /// </summary>
        public UInt32 delayTimeInterval;// The value must be divisible
    }
}
