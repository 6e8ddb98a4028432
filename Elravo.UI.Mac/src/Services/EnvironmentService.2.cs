/*
 * Reports platform details to shared code: the system web proxy carrying the default network
 * credentials, the macOS major and minor version from NSProcessInfo, a fixed OsX platform type and
 * the OS bitness.
 */
using System;
using System.Net;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class EnvironmentService : IEnvironmentService
    {
        public IWebProxy GetWebProxy()
        {
            var webProxy = WebRequest.GetSystemWebProxy();
            webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            return webProxy;
        }

        public int GetPlatformMajorVersion() { return (int)NSProcessInfo.ProcessInfo.OperatingSystemVersion.Major; }

        public int GetPlatformMinorVersion() { return (int)NSProcessInfo.ProcessInfo.OperatingSystemVersion.Minor; }

        public PlatformType GetPlatformType() { return PlatformType.OsX; }

        public ArchitectureType GetArchitectureType()
        {
            // Only the bitness of the operating system is checked, not that of the running
            // process.
            if (!Environment.Is64BitOperatingSystem)
            {
                return ArchitectureType.X86;
            }
            return ArchitectureType.X64;
        }
    }
}
