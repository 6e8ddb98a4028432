/*
 * Reports environment details to the UI core. These are the system web proxy carrying the current
 * user's default network credentials, the OS major and minor version from Environment.OSVersion,
 * client or server from the shlwapi IsOS export imported by ordinal, 32- or 64-bit OS, and the
 * user name.
 */
#region Library
using System;
using System.Net;
using System.Runtime.InteropServices;
using Elravo.UI.Core.Services;
#endregion

namespace Elravo.UI.Wpf.Services
{
	public class EnvironmentService : IEnvironmentService
    {
        #region IEnvironmentService Members
        public IWebProxy GetWebProxy()
        {
            IWebProxy webProxy = WebRequest.GetSystemWebProxy();
            // Attaching the default network credentials lets a proxy that requires authentication
            // accept requests as the logged-on user.
            webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            return webProxy;
        }

        public int GetPlatformMajorVersion()
        {
            return Environment.OSVersion.Version.Major;
        }

        public int GetPlatformMinorVersion()
        {
            return Environment.OSVersion.Version.Minor;
        }

        public PlatformType GetPlatformType()
        {
            // Any false result from IsOS, including failure, is reported as Client.
            return IsOS(OS_ANYSERVER) == false ? PlatformType.Client : PlatformType.Server;
        }

        public ArchitectureType GetArchitectureType()
        {
            return Environment.Is64BitOperatingSystem == false ? ArchitectureType.Is32bit : ArchitectureType.Is64bit;
        }
        #endregion

        const int OS_ANYSERVER = 29;
        /// <summary>
        /// The export is bound by ordinal 437, not by name; 29 is the value passed for the
        /// any-server query.
        /// </summary>
        [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
        static extern bool IsOS(int os);

            /// <summary>The signed-in user's name.</summary>
        public string GetUserName()
        {
            return Environment.UserName;
        }
}
}
