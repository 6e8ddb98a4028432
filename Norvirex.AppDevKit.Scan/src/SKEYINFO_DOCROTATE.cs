/*
 * Rotation setting from SKEYINFO_DOCROTATEPARAM, paired with a one-byte changed flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_DOCROTATE
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        public SKEYINFO_DOCROTATEPARAM rotateParam;
    }
}
