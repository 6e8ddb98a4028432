using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the capability for line removal
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct REMOVELINESUPPORT
    {
        /// <summary>
        /// Separate millimetre and inch ranges are kept for each length.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cap;                         // True: support Line Removal
        public LINEDIRECTION directionDef;       // Line direction (vertical/horizontal or both)
        public PARAMETERRANGE minLengthMm;       // Min value of parameter (mm)
        public PARAMETERRANGE dashedLengthMm;    // Max value of parameter (mm)
        /// <summary>
        /// These inch ranges are integers, likely scaled by INCH_UNIT.
        /// </summary>
        public PARAMETERRANGE minLengthInch;     // Min value of parameter (inch)
        public PARAMETERRANGE dashedLengthInch;  // Max value of parameter (inch)
    }
}
