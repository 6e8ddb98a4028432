/*
 * Declares the managed entry points into the native ScanCoreApi library, each with the Cdecl
 * calling convention and an explicit EntryPoint, so the managed name can carry a _dll suffix while
 * binding to the plain native export. Structs passed by ref let the native side read and write the
 * caller's struct in place, while other arguments and results cross as plain integers, bytes or
 * enums. Initialize and UnInitialize are protected, so only derived classes can reach them; every
 * other entry point is public static.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
	  #region .NetFx
#pragma warning disable 1591
public class ScanCoreApiDll
{
	/// <summary>
	/// Kept const so it can be used inside the DllImport attributes below; one change here
	/// retargets every import.
	/// </summary>
	public const string dllname = "ScanCoreApi";

	/// <summary>
	/// With no CharSet given, bundleId is marshalled as an ANSI string; isStiAccess crosses as a
	/// single byte (U1) rather than the default four-byte Win32 BOOL.
	/// </summary>
	[DllImport(dllname, EntryPoint = "Initialize", CallingConvention = CallingConvention.Cdecl)]
	protected static extern UInt32 Initialize_dll(string bundleId, [MarshalAs(UnmanagedType.U1)] bool isStiAccess);

	[DllImport(dllname, EntryPoint = "UnInitialize", CallingConvention = CallingConvention.Cdecl)]
	protected static extern void UnInitialize_dll();

	[DllImport(dllname, EntryPoint = "GetCommunityName", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 GetCommunityName_dll(ref BS_SNMP_COMMUNITYNAME communityName);

	/// <summary>
	/// The struct goes by value, so the native side works on a copy and nothing it writes reaches
	/// the caller, unlike the ref parameter of GetCommunityName_dll.
	/// </summary>
	[DllImport(dllname, EntryPoint = "SetCommunityName", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 SetCommunityName_dll(BS_SNMP_COMMUNITYNAME communityName);

	[DllImport(dllname, EntryPoint = "SelectDevice", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 SelectDevice_dll(ref BS_SELECT_DEVICE_INFO slctDevInfo);

	[DllImport(dllname, EntryPoint = "GetSelectedDevInfo", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 GetSelectedDevInfo_dll(ref BS_SELECT_DEVICE_INFO psSelectedBsDevInfo);

	/// <summary>
	/// The raw byte is returned as is; the marshaler does no bool conversion here.
	/// </summary>
	[DllImport(dllname, EntryPoint = "CheckConnection", CallingConvention = CallingConvention.Cdecl)]
	public static extern byte CheckConnection_dll();

	[DllImport(dllname, EntryPoint = "QueryDeviceCapabilities", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 QueryDeviceCapabilities_dll(ref BS_SCANNER_CAPABILITY psDevInfo);

	[DllImport(dllname, EntryPoint = "GetPushScanParameter", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 GetPushScanParameter_dll(ref BS_PUSHSCAN_PARAMETERS psScnKey);

	/// <summary>
	/// AdfState is int-based, so a native value outside its seven members arrives as an unnamed
	/// enum value rather than raising an error.
	/// </summary>
	[DllImport(dllname, EntryPoint = "QueryAdfState", CallingConvention = CallingConvention.Cdecl)]
	public static extern AdfState QueryAdfState_dll();

	[DllImport(dllname, EntryPoint = "QueryAdfStateWhileBindingDevice", CallingConvention = CallingConvention.Cdecl)]
	public static extern AdfState QueryAdfStateWhileBindingDevice_dll(uint bindTime);

	/// <summary>
	/// pProfile is a caller-supplied unmanaged pointer and pSize is ref so native code can write a
	/// size back; the IccProfileType.Auto default is filled in by the C# compiler at the call site.
	/// </summary>
	[DllImport(dllname, EntryPoint = "GetIccProfile", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 GetIccProfile_dll(IntPtr pProfile, ref Int32 pSize, IccProfileType type = IccProfileType.Auto);

	[DllImport(dllname, EntryPoint = "StartScanning", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 StartScanning_dll(ref BS_SCANNER_PARAMETERS pScanParam);

	/// <summary>
	/// pPageNo is ref so the native side can report the page; pDataPtr inside the struct stays a
	/// raw unmanaged pointer and is not copied into managed memory.
	/// </summary>
	[DllImport(dllname, EntryPoint = "ReadImageData", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt32 ReadImageData_dll(ref BS_SCAN_IMAGEDATA pScannedBmpData, ref Int32 pPageNo);

	[DllImport(dllname, EntryPoint = "AbortScanning", CallingConvention = CallingConvention.Cdecl)]
	public static extern byte AbortScanning_dll();

	[DllImport(dllname, EntryPoint = "FinishAutoContinuousScan", CallingConvention = CallingConvention.Cdecl)]
	public static extern byte FinishAutoContinuousScan_dll();

	/// <summary>
	/// Takes the same kind of Int32 page number that ReadImageData_dll writes into pPageNo.
	/// </summary>
	[DllImport(dllname, EntryPoint = "FreeImageData", CallingConvention = CallingConvention.Cdecl)]
	public static extern void FreeImageData_dll(Int32 pageNo);

	[DllImport(dllname, EntryPoint = "GetScanStatus", CallingConvention = CallingConvention.Cdecl)]
	public static extern SCANAPISTATUS GetScanStatus_dll();

	[DllImport(dllname, EntryPoint = "GetRemainingWaitTime", CallingConvention = CallingConvention.Cdecl)]
	public static extern UInt16 GetRemainingWaitTime_dll();

	[DllImport(dllname, EntryPoint = "GetBarcodeResult", CallingConvention = CallingConvention.Cdecl)]
	public static extern uint GetBarcodeResult_dll(ref BARCODE_OUTPUT pResult, ref Int32 pPageNo);

	[DllImport(dllname, EntryPoint = "GetPatchcodeResult", CallingConvention = CallingConvention.Cdecl)]
	public static extern uint GetPatchcodeResult_dll(ref PATCHCODE_TYPE pResult, ref Int32 pPageNo);

	[DllImport(dllname, EntryPoint = "GetCurrentReceivedLines", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 GetCurrentReceivedLines_dll(Int32 pageNo);

	/// <summary>
	/// The whole info struct is returned by value.
	/// </summary>
	[DllImport(dllname, EntryPoint = "GetScanBitmapImageInfo", CallingConvention = CallingConvention.Cdecl)]
	public static extern BS_SCANBMPINFO GetScanBitmapImageInfo_dll();
};
#pragma warning restore 1591
	  #endregion

}
