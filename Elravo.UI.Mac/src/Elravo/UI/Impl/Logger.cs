/*
 * Writes each message to the shared LogOutput instance as a Debug event and blocks the caller
 * until the asynchronous write finishes, with calls on the same Logger taken one at a time.
 */
using System;
using System.Threading.Tasks;
using AppControl.Interface;
using System.Runtime.CompilerServices;
using Elravo.Common.Log;
using static Elravo.Common.Log.LogOutput;

namespace Elravo.UI.Impl
{
    class Logger : ILogger
    {
        public void OutputLog(string log, [CallerMemberName] string callerName = "")
        {
            lock (this)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(Event.Debug, log).ConfigureAwait(false);
                }).Wait();
            }
        }
    }
}
