using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is switch sets for settings info
    public struct SKEYINFO_SETTINGSWITCH
    {
        /// <summary>
        /// switchState is read only when changed is true.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean switchState;
    }
}
