// Missing class: the log codes and the code-taking log calls that the Mac libraries (040 Elravo/Libraries/Mac) write
// with; the code is written as the log message.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Elravo.Common.Error;

namespace Elravo.Common.Log
{
    /// <summary>
    /// Each code is logged by its member name, because the overloads below pass code.ToString() as
    /// the message: LogCode.EXCEPTION becomes the text "EXCEPTION". Renaming a member therefore
    /// changes the text that appears in the log.
    /// </summary>
    public enum LogCode
    {
        NONE,
        EXCEPTION,
        LOGIC_ERROR_PRECONDITION_START,
    }

    /// <summary>
    /// These extensions take a LogCode or an Exception where LogOutput.WriteAsync takes a message
    /// string, and forward every other argument to that string-taking call.
    /// </summary>
    public static class LogCodeLogOutputExtensions
    {
        /// <summary>
        /// The caller attributes are filled in where this extension is called and then passed on by
        /// name, so the file, member and line that get recorded belong to that caller and not to
        /// this file.
        /// </summary>
        public static Task WriteAsync(this LogOutput log, LogOutput.Event logEvent, LogCode code, uint type, ElravoErrorInfo errorInfo = null, object[] objects = null,
            string category = "", string action = "", string label = "", int mainValue = 0, int subValue = 0,
            [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
            => log.WriteAsync(logEvent, code.ToString(), type, errorInfo, objects, category, action, label, mainValue, subValue, callerFilePath, callerMethod, callerLineNumber);

        /// <summary>
        /// Short form for a code plus objects: errorInfo is passed as null, and category, action,
        /// label and both values are left to the defaults of the forwarded call.
        /// </summary>
        public static Task WriteAsync(this LogOutput log, LogOutput.Event logEvent, LogCode code, uint type, object[] objects,
            [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
            => log.WriteAsync(logEvent, code.ToString(), type, null, objects, callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber);

        /// <summary>An exception, logged as an exception event.</summary>
        public static Task WriteAsync(this LogOutput log, Exception exception,
            [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
            => log.WriteAsync(LogOutput.Event.Exception, exception?.Message ?? string.Empty, LogOutput.TypeCritical, null, new object[] { exception },
                callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber);
    }
}
