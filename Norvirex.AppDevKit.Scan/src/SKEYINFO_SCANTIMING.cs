/*
 * Scan timing choice, NORMAL or PRESCANNING, paired with a one-byte changed flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_SCANTIMING
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;               // <UNUSED>
        public SCANTIMING scanTiming;         // <UNUSED>
    }
}
