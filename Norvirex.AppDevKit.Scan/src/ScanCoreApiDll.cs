/*
 * Declares the cdecl P/Invoke entry points into the native scanning library, and the scan structs
 * travel through them. Initialize_dll and UnInitialize_dll are protected, so only derived classes
 * can reach them. Device selection, capability queries, scanning, image reading and status calls
 * are public statics. A struct passed by ref that contains one-byte bools or inline arrays is
 * copied into native memory before the call and back afterwards, so native writes become visible
 * in the caller's variable.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan {
    /*
     * The Wrapper C++, C# bridged interface class methods encapsulathed into a class.
     */
    
    public class ScanCoreApiDll {
        #region DLL LibScanCoreApi Settings
        
        /// <summary>
        /// A const so the DllImport attributes can use it; changing it changes which library every
        /// entry point loads from.
        /// </summary>
        public const string dllname = "libScanCoreApi.dll";
        
        /// <summary>
        /// bundleId uses DllImport's default ANSI string marshalling as a null-terminated char
        /// pointer, and isStiAccess is sent as one byte.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="Initialize", CallingConvention=CallingConvention.Cdecl)]
        protected static extern uint Initialize_dll(string bundleId, [MarshalAs(UnmanagedType.U1)] bool isStiAccess);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="UnInitialize", CallingConvention=CallingConvention.Cdecl)]
        protected static extern void UnInitialize_dll();
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="SelectDevice", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint SelectDevice_dll(ref BS_SELECT_DEVICE_INFO slctDevInfo);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetSelectedDevInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint GetSelectedDevInfo_dll(ref BS_SELECT_DEVICE_INFO psSelectedBsDevInfo);
        
        /// <summary>
        /// The native one-byte result comes back as a raw byte with no bool conversion, and
        /// IsAdfInserted_dll and AbortScanning_dll do the same.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="CheckConnection", CallingConvention=CallingConvention.Cdecl)]
        public static extern byte CheckConnection_dll();
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="QueryDeviceCapabilities", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint QueryDeviceCapabilities_dll(ref BS_SCANNER_CAPABILITY psDevInfo);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetPushScanParameter", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint GetPushScanParameter_dll(ref BS_PUSHSCAN_PARAMETERS psScnKey);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="IsAdfInserted", CallingConvention=CallingConvention.Cdecl)]
        public static extern byte IsAdfInserted_dll();
        
        /// <summary>
        /// pProfile goes across as a bare address, so any buffer behind it must be unmanaged or
        /// pinned for the duration of the call. pSize is by ref so native code can both read it and
        /// overwrite it.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetIccProfile", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint GetIccProfile_dll(IntPtr pProfile, ref int pSize);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="StartScanning", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint StartScanning_dll(ref BS_SCANNER_PARAMETERS pScanParam);
        
        /// <summary>
        /// Both arguments are by ref, so the image struct and pPageNo can each be written by native
        /// code.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="ReadImageData", CallingConvention=CallingConvention.Cdecl)]
        public static extern uint ReadImageData_dll(ref BS_SCAN_IMAGEDATA pScannedBmpData, ref int pPageNo);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="AbortScanning", CallingConvention=CallingConvention.Cdecl)]
        public static extern byte AbortScanning_dll();
        
        /// <summary>
        /// Takes the page number by value, the same kind of number ReadImageData_dll writes through
        /// pPageNo.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="FreeImageData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void FreeImageData_dll(int pageNo);
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetScanStatus", CallingConvention=CallingConvention.Cdecl)]
        public static extern SCANAPISTATUS GetScanStatus_dll();
        
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetCurrentReceivedLines", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetCurrentReceivedLines_dll(int pageNo);
        
        /// <summary>
        /// The struct is returned by value rather than through a ref parameter; it contains only
        /// integer fields.
        /// </summary>
        [DllImport(ScanCoreApiDll.dllname, EntryPoint="GetScanBitmapImageInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern BS_SCANBMPINFO GetScanBitmapImageInfo_dll();
        #endregion
    }
}
