using System;
using System.Diagnostics;

namespace WorkflowAppControlService.WinDesktop
{
    // Service failures must be visible in the Windows Event Viewer and not only in the per-user
    // debug log that only the current user sees (the service runs as LocalService and logs under
    // that account's AppData).
    internal static class ServiceEventLog
    {
        /// <summary>
        /// The source must already be registered; writing otherwise fails and is swallowed below.
        /// </summary>
        private const string EventLogSource = "WorkflowAppControl";
        private const int EventId = 1000;

        /// <summary>
        /// Logs only the exception type and message, not the stack trace; a null exception is
        /// written as "unknown".
        /// </summary>
        internal static void WriteError(string context, Exception exception)
        {
            Write(EventLogEntryType.Error, context + " : " + (exception == null ? "unknown" : exception.GetType().FullName + ": " + exception.Message));
        }

        internal static void WriteWarning(string message)
        {
            Write(EventLogEntryType.Warning, message);
        }

        private static void Write(EventLogEntryType type, string message)
        {
            try
            {
                EventLog.WriteEntry(EventLogSource, message, type, EventId);
            }
            catch
            {
                // best-effort: do not let the diagnostics mechanism break the service.
            }
        }
    }
}
