/*
 * Collects the user32 DDE client entry points and a helper that finds a running COM object by
 * ProgID. The DDE calls follow the Win32 order. DdeInitialize registers an instance, string
 * handles name the service and topic for DdeConnect, and DdeClientTransaction sends data over the
 * conversation. Afterwards DdeFreeStringHandle, DdeDisconnect and DdeUninitialize release the
 * handles, the conversation and the instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Elravo.Libraries.Windows
{
    /// <summary>
    /// DDE client functions of user32.dll
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Registers the application as a DDE client only
        /// </summary>
        public const int APPCMD_CLIENTONLY = 0x10;
        /// <summary>
        /// Windows ANSI code page
        /// </summary>
        public const int CP_WINANSI = 1004;
        /// <summary>
        /// Clipboard format: text
        /// </summary>
        public const int CF_TEXT = 1;
        /// <summary>
        /// Execute transaction
        /// </summary>
        public const int XTYP_EXECUTE = 0x4050;
        /// <summary>
        /// Transaction class: flags
        /// </summary>
        public const int XCLASS_FLAGS = 0x4000;

        /// <summary>
        /// Callback for DDE events
        /// </summary>
        public delegate IntPtr DdeCallback(int uType, int uFmt, IntPtr hConv, IntPtr hsz1, IntPtr hsz2, IntPtr hData, IntPtr dwData1, IntPtr dwData2);

        /// <summary>
        /// pidInst must be zero on a first call and receives the instance id; a return of 0 means
        /// success. The callback delegate must stay referenced until DdeUninitialize, or the
        /// garbage collector may free it while native code still calls it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DdeInitialize", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern int DdeInitialize(ref int pidInst, DdeCallback pfnCallback, int afCmd, int ulRes);

        [DllImport("user32.dll", EntryPoint = "DdeUninitialize", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern bool DdeUninitialize(int idInst);

        /// <summary>
        /// Each handle created here must be released with DdeFreeStringHandle under the same
        /// instance id.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DdeCreateStringHandle", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr DdeCreateStringHandle(int idInst, string psz, int iCodePage);

        [DllImport("user32.dll", EntryPoint = "DdeConnect", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr DdeConnect(int idInst, IntPtr hszService, IntPtr hszTopic, IntPtr pCC);

        [DllImport("user32.dll", EntryPoint = "DdeDisconnect", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern bool DdeDisconnect(IntPtr hConv);

        [DllImport("user32.dll", EntryPoint = "DdeFreeStringHandle", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern bool DdeFreeStringHandle(int idInst, IntPtr hsz);

        /// <summary>
        /// pData and cbData give the bytes to send, and dwTimeout is in milliseconds. A zero return
        /// handle means the transaction failed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DdeClientTransaction", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr DdeClientTransaction(byte[] pData, int cbData, IntPtr hConv, IntPtr hszItem, int wFmt, int wType, int dwTimeout, ref int pdwResult);

        /// <summary>
        /// The running COM object registered for a ProgID (what Marshal.GetActiveObject did; .NET 10 lacks it).
        /// </summary>
        public static object GetActiveObject(string progID)
        {
            // Resolves the ProgID to its CLSID first. ThrowExceptionForHR throws on a failing
            // HRESULT, so an unregistered ProgID stops here.
            Marshal.ThrowExceptionForHR(CLSIDFromProgID(progID, out Guid clsid));
            // Overload resolution by the Guid signature picks the private oleaut32 import, which
            // looks the CLSID up among running registered objects. A failure such as no running
            // instance also throws.
            Marshal.ThrowExceptionForHR(GetActiveObject(ref clsid, IntPtr.Zero, out object obj));
            return obj;
        }

        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        private static extern int CLSIDFromProgID(string lpszProgID, out Guid lpclsid);

        [DllImport("oleaut32.dll")]
        private static extern int GetActiveObject(ref Guid rclsid, IntPtr pvReserved, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);
    }
}
