using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for Edge cut
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUTSUPPORT
    {
        /// <summary>
        /// The four mm ranges below give allowed edge offsets for each side.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                        // True: support Edge Cut
        public SUPPORTPAPERSOURCES paperSourcesCap; // Paper source for which edge cut is possible
        public PARAMETERRANGE leftMm;           // Pixel Point Range Left by mm unit
        public PARAMETERRANGE rightMm;          // Pixel Point Range Right by mm unit
        public PARAMETERRANGE topMm;            // Pixel Point Range Top by mm unit
        public PARAMETERRANGE bottomMm;         // Pixel Point Range Bottom by mm unit
        /// <summary>
        /// When this is true, edge cut applies only with automatic paper size.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool autoSizeOnly;               // Only AutoSize is supported
        /// <summary>
        /// When this is true, margin values use the opposite sign from the device panel.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool isReversedSignOfDevicePanel; // Reverse the sign in settings of driver's device panel
    }
}
