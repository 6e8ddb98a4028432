// Windows edition checks, written from their caller (InstallAdditionalAppViewModel); both are false off Windows.
using System;
using System.Runtime.InteropServices;

namespace MainInst.Common
{
    static class SystemVersion
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        private const byte VER_NT_WORKSTATION = 1;

        [DllImport("ntdll.dll")]
        private static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        /// <summary>
        /// True on a server edition (domain controller or server product type).
        /// </summary>
        public static bool IsServerVersion()
        {
            if (!OperatingSystem.IsWindows())
            {
                return false;
            }
            OSVERSIONINFOEX info = new OSVERSIONINFOEX();
            info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
            return RtlGetVersion(ref info) == 0 && info.wProductType != VER_NT_WORKSTATION;
        }

        /// <summary>
        /// True on Windows XP (5.1) and XP x64 / Server 2003 (5.2).
        /// </summary>
        public static bool IsWinXPVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1;
        }
    }
}
