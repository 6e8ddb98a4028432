using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;

namespace Elravo.Libraries.FunctionDiscovery
{
    /// <summary>
    ///  This class provides the ability to associate a device (via IP address or device name) with an installed driver package.
    /// </summary>
    public class FunctionDiscoveryUtil
    {
        /// <summary>
        /// Holds the most recent helper process so Cancel can reach it from another thread; it is
        /// shared by both AssociateDevice overloads.
        /// </summary>
        private Process proc;
        private bool cancelAvailable= false;

        // Return codes for AssociateDevice
        public const int SUCCESS = 0;                           // Device association completed successfully
        public const int ERROR_UAC_CANCEL = 1223;               // User declined to allow admin elevation when prompted
        public const int ERROR_DEVICE_UNREACHABLE = 87;         // example: network cable was unplugged
        public const int ERROR_UNSUPPORTED_EXECUTABLE = 340;    // example: Exe and OS version mismatch
        public const int ERROR_PROCESS_KILLED = -1;             // Cancel() called to abort the device association process

        /// <summary>
        ///  This method associates a device (via IP address or device name) with an installed driver package.
        /// </summary>
        /// <param name="deviceIpOrName">Can be an IP address, a Bonjour name, or an SNMP name</param>
        /// <param name="driverPackageFolder">Be sure to specify a folder where intended Driver Package is explicitly installed rather than an entry point into the driver package list</param>
        /// <returns>Returns the process exit code</returns>
        public int AssociateDevice(string deviceIpOrName, string driverPackageFolder = null)
        {
            ProcessStartInfo fdInfo = CreateStartInfo(deviceIpOrName, IntPtr.Zero, driverPackageFolder);

            try
            {
                using (proc = Process.Start(fdInfo))
                {
                    try
                    {
                        // Cancel may only kill the process while this flag is set, which covers
                        // just the wait on a started process.
                        cancelAvailable = true;
                        proc.WaitForExit();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Cleared even if the wait throws, so a later Cancel cannot reach a
                        // process that has been disposed.
                        cancelAvailable = false;
                    }

                    // After Cancel kills the helper, this returns whatever exit code the killed
                    // process reports.
                    return proc.ExitCode;
                }
            }
            catch (Win32Exception e)
            {
                // A failed start, including a declined elevation prompt (1223), is reported as the
                // native error code rather than thrown.
                return e.NativeErrorCode;
            }
        }

        /// <summary>
        ///  This method associates a device (via IP address or device name) with an installed driver package.
        /// </summary>
        /// <param name="deviceIpOrName">Can be an IP address, a Bonjour name, or an SNMP name</param>
        /// <param name="wndHandle"> It is recommended this be the main app window handle. If you pass IntPtr.Zero, and setup needs to display a prompt, that prompt will appear as a new top-level window.</param>
        /// <param name="driverPackageFolder">Be sure to specify a folder where intended Driver Package is explicitly installed rather than an entry point into the driver package list</param>
        /// <returns>Returns the process exit code</returns>
        public int AssociateDevice(string deviceIpOrName, IntPtr wndHandle, string driverPackageFolder = null)
        {
            ProcessStartInfo fdInfo = CreateStartInfo(deviceIpOrName, wndHandle, driverPackageFolder);

            try
            {
                using (proc = Process.Start(fdInfo))
                {
                    try
                    {
                        cancelAvailable = true;
                        proc.WaitForExit();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        cancelAvailable = false;
                    }

                    return proc.ExitCode;
                }
            }
            catch (Win32Exception e)
            {
                return e.NativeErrorCode;
            }
        }

        /// <summary>
        ///  This method can be called from another thread to cancel an inprogress Device Association.
        /// </summary>
        public bool Cancel()
        {
            // The check and the kill are not atomic: the wait can finish and the process be
            // disposed between them, since proc is never reset to null.
            if (proc != null && cancelAvailable == true)
            {
                proc.Kill();
                cancelAvailable = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        private static ProcessStartInfo CreateStartInfo(string deviceIpOrName, IntPtr wndHandle, string driverPackageFolder = null)
        {
            // Picks the helper by the operating system's bitness, not the process's, so a 32-bit
            // host on a 64-bit system still runs the x64 helper.
            string fdExePath = GetFunctionDiscoveryExecutablePath(Is64BitOS());

            // Only values holding a space, tab or quote are wrapped; null or plain values are
            // passed as they stand.
            string deviceArgument = (deviceIpOrName == null || deviceIpOrName.IndexOfAny(new[] { ' ', '\t', '"' }) < 0) ? deviceIpOrName : QuoteArgument(deviceIpOrName);

            ProcessStartInfo processStart = new ProcessStartInfo();
            processStart.FileName = fdExePath;
            processStart.CreateNoWindow = true;
            processStart.UseShellExecute = false;
            if (driverPackageFolder != null)
            {
                // The folder is always quoted, so paths with spaces arrive as one argument.
                processStart.Arguments = deviceArgument + " " + QuoteArgument(driverPackageFolder);
            }
            else
            {
                processStart.Arguments = deviceArgument;
            }
            // The "runas" verb needs UseShellExecute true, so it is set again below; the earlier
            // false value never takes effect.
            processStart.Verb = "runas";
            processStart.UseShellExecute = true;
            processStart.ErrorDialog = true;
            // With IntPtr.Zero, any error dialog or prompt opens as a new top-level window.
            processStart.ErrorDialogParentHandle = wndHandle;
            return processStart;
        }

        /// <summary>
        /// Quotes one argument so the helper's command line parser reads it back unchanged.
        /// Backslashes count as literal except before a quote, so a run of n backslashes becomes
        /// 2n+1 before an embedded quote and 2n before the closing quote. For example, a value of
        /// C:\x\ becomes "C:\x\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    quoted.Append('\\', backslashes);
                }
                backslashes = 0;
                quoted.Append(c);
            }
            // Doubles the trailing backslashes so the closing quote is not escaped.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        private static string GetFunctionDiscoveryExecutablePath(bool is64BitOS)
        {
            // function discovery helper apps are located in the same folder as this assembly
            string curPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            //Construct path to the correct version of the function discovery helper app
            if (is64BitOS)
            {
                return Path.Combine(curPath, "FunctionDiscoveryWin_x64.exe");
            }
            else
            {
                return Path.Combine(curPath, "FunctionDiscoveryWin_x86.exe");
            }
        }


        /// <summary>Returns true if the current application is running on 64-bit operating system</summary>
        /// <returns>True if the current application is running on 64-bit operating system</returns>
        private static bool Is64BitOS()
        {
            return Environment.Is64BitOperatingSystem;
        }




    }
}
