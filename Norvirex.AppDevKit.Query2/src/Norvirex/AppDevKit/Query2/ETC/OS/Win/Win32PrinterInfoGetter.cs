// Written from its caller (the notifier's PrinterSpooler: a printer queue's status and attributes): the spooler's
// PRINTER_INFO_2 of a queue, read through winspool.drv (Windows only; elsewhere the call fails and the caller keeps defaults).
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Query2.ETC.OS.Win
{
    public static class Win32PrinterInfoGetter
    {
        /// <summary>
        /// Field order and types follow the Win32 PRINTER_INFO_2 layout, and Unicode marshals each
        /// string as a UTF-16 pointer. Reordering, adding or retyping a field shifts every later
        /// field when the buffer is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            /// <summary>
            /// pDevMode and pSecurityDescriptor stay raw pointers into the native buffer.
            /// GetPrinterInfo frees that buffer before returning, so these two pointers must not be
            /// dereferenced afterwards.
            /// </summary>
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a call failed. The same applies
        /// to GetPrinter.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        /// <summary>
        /// The queue's level-2 information; throws when the queue cannot be opened or read.
        /// </summary>
        public static PRINTER_INFO_2 GetPrinterInfo(string printerName)
        {
            // IntPtr.Zero for the defaults opens the queue with default access.
            if (!OpenPrinter(printerName, out var handle, IntPtr.Zero))
            {
                // The error code from OpenPrinter becomes a Win32Exception, and no handle needs
                // closing because none was opened.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            try
            {
                // The first call, with an empty buffer, only learns the size needed. Its failure
                // return is expected and ignored.
                GetPrinter(handle, 2, IntPtr.Zero, 0, out int needed);
                // The buffer holds the structure followed by the strings it points to, so its size
                // comes from needed and not from the structure size.
                var buffer = Marshal.AllocHGlobal(needed);
                try
                {
                    // The second call fills the buffer, and a failure here throws after both
                    // finally blocks run.
                    if (!GetPrinter(handle, 2, buffer, needed, out needed))
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                    // PtrToStructure copies the strings into managed strings, so the string fields
                    // stay valid after the buffer is freed.
                    return Marshal.PtrToStructure<PRINTER_INFO_2>(buffer);
                }
                finally
                {
                    // The buffer is freed on every path, before the handle is closed in the outer
                    // finally block.
                    Marshal.FreeHGlobal(buffer);
                }
            }
            finally
            {
                // The handle is closed on every path once OpenPrinter has succeeded.
                ClosePrinter(handle);
            }
        }
    }
}
