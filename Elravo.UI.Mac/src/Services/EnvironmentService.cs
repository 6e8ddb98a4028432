/*
 * Reports platform details for the Mac build: the user name, the default HTTP proxy with the
 * user's credentials, the macOS major and minor version, a fixed Mac platform type and the
 * architecture.
 */
using Foundation;
using Elravo.UI.Core.Services;
using System;
using System.Net;
using System.Net.Http;

namespace Elravo.UI.Mac.Services
{
	public class EnvironmentService : IEnvironmentService
	{
		/// <summary>
		/// The signed-in user's account name.
		/// </summary>
		public string GetUserName()
		{
			return Environment.UserName;
		}

		public IWebProxy GetWebProxy()
		{
            var proxy = HttpClient.DefaultProxy;
            // Changes the process-wide default proxy object itself, so the credentials also apply
            // to other users of HttpClient.DefaultProxy.
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            return proxy;
		}

		public int GetPlatformMajorVersion()
		{
            return (int)NSProcessInfo.ProcessInfo.OperatingSystemVersion.Major;
        }

		public int GetPlatformMinorVersion()
		{
            return (int)NSProcessInfo.ProcessInfo.OperatingSystemVersion.Minor;
        }

		public PlatformType GetPlatformType()
		{
			return PlatformType.Mac;
		}

		public ArchitectureType GetArchitectureType()
		{
			// Any 64-bit OS, ARM included, maps to x64. Only a 32-bit OS maps to x86.
			if (!Environment.Is64BitOperatingSystem)
			{
				return ArchitectureType.x86;
			}
			return ArchitectureType.x64;
		}
	}
}
