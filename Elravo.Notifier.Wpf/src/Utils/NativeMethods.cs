/*
 * Declares Windows interop: kernel32 global atom functions, Remote Desktop Services session
 * queries from Wtsapi32, and the advapi32 call and struct for reading a token's linked token, with
 * matching enums, structs and constants. The WTS structs mirror the native layouts so a buffer
 * returned by WTSQuerySessionInformationW can be marshaled into them. That buffer must then be
 * released with WTSFreeMemory.
 */
using System;
using System.Runtime.InteropServices;

namespace Elravo.Notifier.Wpf.Utils;

internal class NativeMethods
{
	/// <summary>
	/// Explicit offsets overlay the 64-bit QuadPart on LowPart at offset 0 and HighPart at offset
	/// 4, reproducing the native union. The fields are private, so managed code only carries this
	/// value through marshaling.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct LARGE_INTEGER
	{
		[FieldOffset(0)]
		private uint LowPart;

		[FieldOffset(4)]
		private int HighPart;

		[FieldOffset(0)]
		private long QuadPart;
	}

	/// <summary>
	/// Members are numbered implicitly from 0, so their order must match the native enumeration
	/// exactly.
	/// </summary>
	public enum WTS_CONNECTSTATE_CLASS
	{
		WTSActive,
		WTSConnected,
		WTSConnectQuery,
		WTSShadow,
		WTSDisconnected,
		WTSIdle,
		WTSListen,
		WTSReset,
		WTSDown,
		WTSInit
	}

	/// <summary>
	/// Ordinals are passed straight to native code, so inserting or reordering members would query
	/// a different kind of information.
	/// </summary>
	public enum WTS_INFO_CLASS
	{
		WTSInitialProgram,
		WTSApplicationName,
		WTSWorkingDirectory,
		WTSOEMId,
		WTSSessionId,
		WTSUserName,
		WTSWinStationName,
		WTSDomainName,
		WTSConnectState,
		WTSClientBuildNumber,
		WTSClientName,
		WTSClientDirectory,
		WTSClientProductId,
		WTSClientHardwareId,
		WTSClientAddress,
		WTSClientDisplay,
		WTSClientProtocolType,
		WTSIdleTime,
		WTSLogonTime,
		WTSIncomingBytes,
		WTSOutgoingBytes,
		WTSIncomingFrames,
		WTSOutgoingFrames,
		WTSClientInfo,
		WTSSessionInfo,
		WTSSessionInfoEx,
		WTSConfigInfo,
		WTSValidationInfo,
		WTSSessionAddressV4,
		WTSIsRemoteSession
	}

	/// <summary>
	/// Level says which member of the data union is valid. Only the level-1 layout is declared
	/// here.
	/// </summary>
	public struct WTSINFOEXW
	{
		public int Level;

		public WTSINFOEX_LEVEL_W Data;
	}

	public struct WTSINFOEX_LEVEL_W
	{
		public WTSINFOEX_LEVEL1_W WTSInfoExLevel1;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct WTSINFOEX_LEVEL1_W
	{
		public int SessionId;

		public WTS_CONNECTSTATE_CLASS SessionState;

		public int SessionFlags;

		/// <summary>
		/// ByValTStr with SizeConst embeds a fixed-length inline UTF-16 buffer that includes the
		/// terminating null. Changing any size would shift every later field out of line with the
		/// native struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		public string WinStationName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		public string UserName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
		public string DomainName;

		public LARGE_INTEGER LogonTime;

		public LARGE_INTEGER ConnectTime;

		public LARGE_INTEGER DisconnectTime;

		public LARGE_INTEGER LastInputTime;

		public LARGE_INTEGER CurrentTime;

		public uint IncomingBytes;

		public uint OutgoingBytes;

		public uint IncomingFrames;

		public uint OutgoingFrames;

		public uint IncomingCompressedBytes;

		public uint OutgoingCompressedBytes;
	}

	/// <summary>
	/// Atoms are reference counted: each add of the same string raises the count and each delete
	/// lowers it, so adds and deletes must be paired.
	/// </summary>
	[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern ushort GlobalAddAtom(string lpString);

	[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern ushort GlobalFindAtom(string lpString);

	[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern ushort GlobalDeleteAtom(ushort atom);

	/// <summary>
	/// On success ppBuffer receives system-allocated memory that must be freed with WTSFreeMemory.
	/// SetLastError is not set here, so Marshal.GetLastWin32Error is not reliable after a failure.
	/// </summary>
	[DllImport("Wtsapi32.dll", CharSet = CharSet.Unicode)]
	internal static extern bool WTSQuerySessionInformationW(nint hServer, uint SessionId, WTS_INFO_CLASS WTSInfoClass, ref nint ppBuffer, ref uint pBytesReturned);

	[DllImport("Wtsapi32.dll", CharSet = CharSet.Unicode)]
	internal static extern void WTSFreeMemory(nint pMemory);

	/// <summary>
	/// Returns 0xFFFFFFFF when no session is attached to the physical console, for example during a
	/// session switch.
	/// </summary>
	[DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
	internal static extern uint WTSGetActiveConsoleSessionId();

	// The linked (elevated) token of a filtered administrator token, which AdminUserChecker reads.
	internal const int TokenLinkedToken = 19;

	internal const int ERROR_NO_SUCH_LOGON_SESSION = 1312;

	[StructLayout(LayoutKind.Sequential)]
	internal struct TOKEN_LINKED_TOKEN
	{
		public IntPtr LinkedToken;
	}

	/// <summary>
	/// tokenInformationLength must be the marshaled size of TOKEN_LINKED_TOKEN. On success
	/// LinkedToken is a new handle owned by the caller, who must release it with CloseHandle.
	/// </summary>
	[DllImport("advapi32.dll", SetLastError = true)]
	internal static extern bool GetTokenInformation(Microsoft.Win32.SafeHandles.SafeAccessTokenHandle tokenHandle, int tokenInformationClass,
		out TOKEN_LINKED_TOKEN tokenInformation, uint tokenInformationLength, out uint returnLength);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern bool CloseHandle(IntPtr handle);
}
