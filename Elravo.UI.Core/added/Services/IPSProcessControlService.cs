// Written from its callers (notification settings: start, watch and close the tray notifier; the push-workflow mark):
// the app ("Desktop") and the tray notifier ("Monitor", iPSMonitor.exe) start, find and end each other as processes.
// In the namespace the notifier's start names it by (Elravo.UI.Wpf.Services.IPSProcessControlService, 019 App.xaml.cs).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Both programs are installed in one folder. A process is found by its name in the current user's session; Start
    /// returns the started process id (the running one's when it already runs), or -1 when the program is missing or
    /// cannot start.
    /// </summary>
    public class IPSProcessControlService : IIPSProcessControlService
    {
        /// <summary>The tray notifier's program name (the scan-key handler name the push-scan setting checks).</summary>
        public const string MonitorProcessName = "iPSMonitor";

        /// <summary>The app's process name: the main app as this build names it (033's assembly).</summary>
        public const string DesktopProcessName = "Elravo.UI.Wpf";

        /// <summary>The folder both programs are installed in (the app's own).</summary>
        public string InstallFolder { get; set; } = AppContext.BaseDirectory;

        public Task<int> StartDesktopFromMonitor(string args = null) => Start(DesktopProcessName, args);

        public Task<int> StartMonitorFromDesktop(string args = null) => Start(MonitorProcessName, args);

        public bool CloseDesktopFromMonitor() => Close(DesktopProcessName);

        public bool CloseMonitorFromDesktop() => Close(MonitorProcessName);

        public void TerminateMonitorFromDesktop() => Kill(MonitorProcessName);

        public void TerminateDesktopFromMonitor() => Kill(DesktopProcessName);

        public void KillMonitorFromDesktop() => Kill(MonitorProcessName);

        /// <summary>
        /// The command-line flag the app passes when it hands over to the notifier after a device search; the
        /// notifier looks for it (and removes it) in its arguments.
        /// </summary>
        public string GetFromDesktopArgs() => FromDesktopArgument;

        public const string FromDesktopArgument = "--SearchDeviceFinished";

        public string GetDesktopPathFromMonitor() => Path.Combine(InstallFolder, DesktopProcessName + ".exe");

        public string GetMonitorPathFromDesktop() => Path.Combine(InstallFolder, MonitorProcessName + ".exe");

        public bool IsMonitorExist() => Find(MonitorProcessName).Any();

        public bool IsDesktopExist() => Find(DesktopProcessName).Any();

        private Process[] Find(string name)
        {
            var session = Process.GetCurrentProcess().SessionId;
            return Process.GetProcessesByName(name).Where(p => p.SessionId == session && p.Id != Environment.ProcessId).ToArray();
        }

        private Task<int> Start(string name, string args)
        {
            return Task.Run(() =>
            {
                var running = Find(name).FirstOrDefault();
                if (running != null)
                {
                    return running.Id;
                }
                var path = Path.Combine(InstallFolder, name + ".exe");
                if (!File.Exists(path))
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, $"IPSProcessControlService: {path} is not installed.", LogOutput.TypeCritical);
                    return -1;
                }
                try
                {
                    using (var process = Process.Start(new ProcessStartInfo(path, args ?? string.Empty) { UseShellExecute = false, WorkingDirectory = InstallFolder }))
                    {
                        return process?.Id ?? -1;
                    }
                }
                catch (Exception e)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, $"IPSProcessControlService: {path} did not start.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                    return -1;
                }
            });
        }

        private bool Close(string name)
        {
            var closed = false;
            foreach (var process in Find(name))
            {
                closed |= process.CloseMainWindow();
            }
            return closed;
        }

        private void Kill(string name)
        {
            foreach (var process in Find(name))
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                    // it has ended meanwhile
                }
            }
        }
    }
}
