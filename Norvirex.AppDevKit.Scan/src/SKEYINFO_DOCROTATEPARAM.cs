/*
 * Auto-rotate flag as one byte, plus a rotation given as integer degrees.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_DOCROTATEPARAM
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean autoRotate;
        public Int32 degree;
    }
}
