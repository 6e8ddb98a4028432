/*
 * Margin setting paired with a changed flag marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_ADJUSTMARGIN
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        public MARGINSIZE margin;
    }
}
