// Runs one MSI package through msiexec, written from its caller (RunSoftwareInstallViewModel). msiexec exists only on Windows:
// elsewhere the start throws, and the install page's error path shows it.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace MainInst.MsiInstallLibrary
{
    class WindowsInstaller
    {
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_SUCCESS_REBOOT_INITIATED = 1641;
        private const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;

        /// <summary>
        /// The msiexec arguments: install the package with the given public properties, an optional verbose log,
        /// and no user interface when quiet (the wizard shows its own page), never restarting by itself.
        /// </summary>
        public static string BuildArguments(string packagePath, string properties, string logFilePath, bool quiet)
        {
            StringBuilder args = new StringBuilder();
            args.AppendFormat("/i \"{0}\"", packagePath);
            if (!string.IsNullOrEmpty(properties))
            {
                args.Append(' ').Append(properties.Trim());
            }
            if (!string.IsNullOrEmpty(logFilePath))
            {
                args.AppendFormat(" /l*v \"{0}\"", logFilePath);
            }
            args.Append(quiet ? " /qn" : " /qb");
            args.Append(" /norestart");
            return args.ToString();
        }

        /// <summary>
        /// Installs the package and waits for msiexec to end; a failed install throws with msiexec's exit code.
        /// Reports 100 percent to the worker when done.
        /// </summary>
        public void InstallMsi(BackgroundWorker worker, string packagePath, string properties, string logFilePath, bool quiet)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("msiexec.exe", BuildArguments(packagePath, properties, logFilePath, quiet));
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            int exitCode;
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                exitCode = process.ExitCode;
            }

            if (exitCode != ERROR_SUCCESS && exitCode != ERROR_SUCCESS_REBOOT_INITIATED && exitCode != ERROR_SUCCESS_REBOOT_REQUIRED)
            {
                throw new Win32Exception(exitCode, string.Format("msiexec failed ({0}) for {1}", exitCode, packagePath));
            }

            if (worker != null && worker.WorkerReportsProgress)
            {
                worker.ReportProgress(100);
            }
        }
    }
}
