/*
 * Provides static helpers that write method-start, method-end and exception entries through the
 * shared log writer. Each awaits the write with ConfigureAwait(false), so the continuation does
 * not resume on the caller's synchronization context.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.Libraries.Cloud
{
    internal class Log
    {
        public static async Task Start()
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, "Method Start").ConfigureAwait(false);
        }

        public static async Task End(params object[] objects)
        {
            // Because the parameter uses params, calling End() with no arguments passes an empty
            // array rather than null.
            await LogOutput.LogWriteAsync(LogOutput.Event.End, "Method End", objects: objects).ConfigureAwait(false);
        }

        public static async Task Exception(Exception e, ElravoCoreErrorCode errorCode)
        {
            ElravoErrorInfo errorinfo = new ElravoErrorInfo(new ElravoCoreException(e, errorCode));
            // Exceptions are logged at level 2 with the error code wrapped in a
            // ElravoCoreException.
            await LogOutput.LogWriteAsync(LogOutput.Event.Exception, "Exception", type: 2, errorInfo: errorinfo
                ).ConfigureAwait(false);
        }
    }
}
