// Missing log types that this library's classes pass as LogOutput's log type (written for another version of Elravo.Common's log).
using Elravo.Common.Log;

namespace Elravo.Libraries.Windows
{
    /// <summary>The log type of a library area (image conversion, sending, device setup).</summary>
    public static class LogTypeGroup
    {
        public const uint Image = LogOutput.TypeDebug;
        public const uint Send = LogOutput.TypeDebug;
        public const uint Device = LogOutput.TypeDebug;
    }

    public enum LogType : uint
    {
        Info = LogOutput.TypeDebug
    }

    public static class LogContent
    {
        public const uint ERROR_RODEMCOREEXCEPTION = LogOutput.TypeCritical;
    }
}

namespace Elravo.Libraries.Windows
{
    using System.Threading.Tasks;

    public static class LogOutputExtension
    {
        /// <summary>
        /// Writes a log entry without waiting for it and without letting a failed write reach the caller.
        /// </summary>
        public static void WriteAsyncSafed(this LogOutput log, LogOutput.Event logEvent, string message, params object[] objects)
        {
            log.WriteAsync(logEvent, message ?? string.Empty, LogOutput.TypeDebug, null, objects)
                .ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
