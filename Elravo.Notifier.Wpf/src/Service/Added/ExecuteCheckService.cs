// Written from its caller (the notifier's App constructor, which exits with NotExecutable before anything else when
// the process must not run).
using System;

namespace Elravo.UI.Shared.Wpf.Service
{
    /// <summary>
    /// The notifier must not run outside Windows 10 or later (its tray icon, pipes and spooler calls are Windows ones).
    /// </summary>
    public static class ExecuteCheckService
    {
        public enum ExitCode
        {
            NotExecutable = 1,
        }

        public static bool HaveToAbort() => !OperatingSystem.IsWindowsVersionAtLeast(10);
    }
}
