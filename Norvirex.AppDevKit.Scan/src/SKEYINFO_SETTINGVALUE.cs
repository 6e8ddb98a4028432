using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is value sets for settings info
    public struct SKEYINFO_SETTINGVALUE
    {
        /// <summary>
        /// value is read only when changed is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        public Int32 value;
    }
}
