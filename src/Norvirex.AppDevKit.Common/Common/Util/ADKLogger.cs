// Device kit lower layer (written from the kit's calls): the kit's log, handed to the logger the host injects.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Norvirex.Common.Util
{
    /// <summary>
    /// Every entry goes to the delegate set by Injector (level, event, message, data, caller file,
    /// caller member, caller line); with none set, entries go to Trace.
    /// </summary>
    public static class ADKLogger
    {
        public enum LogLevel
        {
            Error,
            Info,
            Debug,
            Verbose
        }

        public enum LogEvent
        {
            NONE,
            General,
            Standard,
            Footprint,
            DEBUG,
            pldread,
            failsetconfig,
            configfileaccess
        }

        private static Action<int, int, string, object[], string, string, int> _logger;

        public static void Injector(Action<int, int, string, object[], string, string, int> logger)
        {
            _logger = logger;
        }

        public static void Write(LogLevel level, LogEvent logEvent, string message, object data = null,
            [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            var values = data as object[] ?? (data == null ? new object[0] : new[] { data });
            var logger = _logger;
            if (logger != null)
            {
                logger((int)level, (int)logEvent, message, values, file, member, line);
            }
            else
            {
                Trace.WriteLine($"[{level}][{logEvent}] {message} ({member})");
            }
        }

        /// <summary>
        /// An entry with two pieces of data (e.g. an exception and the values it concerns).
        /// </summary>
        public static void Write(LogLevel level, LogEvent logEvent, string message, object data, object more,
            [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Write(level, logEvent, message, new[] { data, more }, member, file, line);
        }

        public static void TraceError(string message, object[] data = null,
            [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Write(LogLevel.Error, LogEvent.General, message, data, member, file, line);
        }

        public static void TraceInfo(string message, object[] data = null,
            [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Write(LogLevel.Info, LogEvent.General, message, data, member, file, line);
        }

        public static void TraceVerbose(string message, object[] data = null,
            [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Write(LogLevel.Verbose, LogEvent.General, message, data, member, file, line);
        }
    }
}
