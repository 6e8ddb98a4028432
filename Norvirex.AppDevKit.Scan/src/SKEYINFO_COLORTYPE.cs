/*
 * Color type setting paired with a one-byte changed flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_COLORTYPE
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        public COLORTYPE colorType;
    }
}
