/*
 * Formats one multi-line diagnostic record and hands it, with a severity level, to a logging
 * delegate that the caller supplies. The record holds the time, the caller's file and line, the
 * member name, an event tag, a message, an optional list of values and optional exception details.
 * The compiler fills in the caller information at each call site. If building the record throws,
 * the delegate receives a fixed fallback text at the same level instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace SharePointService
{
    /// <summary>
    /// Write passes the level straight through to the delegate and never compares it, so any
    /// threshold filtering is left to the delegate.
    /// </summary>
    internal enum LogLevel
    {
        /// <summary>
        /// Write always.
        /// </summary>
        Critical,

        /// <summary>
        /// Mainly for method's input data, method's used parameters and method's return values.
        /// </summary>
        Debug,

        /// <summary>
        /// Lifetime, constructor, destructor, open, close.
        /// </summary>
        Info,

        Verbose,

        /// <summary>
        /// Logging at the method entry point and exit. Mainly for methods validate interface and return value.
        /// </summary>
        MethodTrace,

        FrameTrace
    }

    internal static class Logger
    {
        /// <summary>
        /// Extension method on the delegate, so call sites read logger.Write(...); values passed
        /// explicitly for the caller-info parameters override the compiler's.
        /// </summary>
        internal static void Write(this Action<string, LogLevel> logger, LogLevel logLevel, Logger.Event logEvent, string[] objects = null, Exception exception = null, string message = null, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            try
            {
                var strbuff = new StringBuilder();
                strbuff.AppendLine("Time: " + DateTime.Now.ToString());
                strbuff.AppendLine(string.Format("Caller File: {0} l.{1}", Path.GetFileName(callerFilePath), callerLineNumber));
                strbuff.AppendLine("Method: " + callerMethod);
                strbuff.AppendLine("Event: " + logEvent.ToString());
                strbuff.AppendLine("Message: " + (message ?? "(null)"));
                if (objects != null)
                {
                    string content = string.Empty;
                    foreach (var obj in objects)
                    {
                        // Every element is followed by ", ", including the last: {"a","b"} gives
                        // "a, b, ", null elements add nothing, and an empty array leaves just
                        // "objects: ".
                        content += (obj + ", ");
                    }
                    strbuff.AppendLine("objects: " + content);
                }

                if (exception != null)
                {
                    var exceptionMessageBuiler = new StringBuilder();
                    exceptionMessageBuiler.AppendLine("Exception: " + exception.GetType().ToString());
                    // For this exception type the inner exception's type and stack trace are
                    // written instead of the outer stack trace; with no inner exception those
                    // labels are followed by nothing.
                    if (exception is SharePointServiceException)
                    {
                        exceptionMessageBuiler.AppendLine("ErrorCode: " + (exception as SharePointServiceException).ErrorCode.ToString());
                        exceptionMessageBuiler.AppendLine("InnerException: " + (exception as SharePointServiceException).InnerException?.GetType().ToString());
                        exceptionMessageBuiler.Append("InnerException StackTrace: " + (exception as SharePointServiceException).InnerException?.StackTrace + Environment.NewLine);
                    }
                    else
                    {
                        exceptionMessageBuiler.Append("StackTrace: " + exception.StackTrace + Environment.NewLine);
                    }
                    strbuff.Append(exceptionMessageBuiler.ToString());
                }

                // With a null delegate the record is still built and then dropped.
                if (logger != null)
                {
                    logger(strbuff.ToString(), logLevel);
                }
            }
            catch
            {
                // If the delegate itself threw, it is called once more with the fallback text, and
                // a second throw propagates to the caller.
                if (logger != null)
                {
                    logger("CreateLogMessage Fail.", logLevel);
                }
            }
        }

        /// <summary>
        /// The params array lets callers build Write's value list inline; called with no arguments
        /// it returns an empty array.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal static string[] ConvertToArray(params string[] args)
        {
            return args;
        }

        internal enum Event
        {
            Start,
            End,
            ThrowException,
            Other,
        }
    }
}
