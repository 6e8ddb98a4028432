/*
 * Sends ILogger messages to the shared LogOutput singleton as application-info events; the lock
 * and the Wait make each call finish its write before it returns.
 */
using AppControl.Interface;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Elravo.UI.Impl
{
    internal class Logger : ILogger
    {
        public void OutputLog(string log, [CallerMemberName] string callerName = "")
        {
            lock (this)
            {
                Task.Run(async () =>
                {
                    await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.APPLICATION_INFO, log).ConfigureAwait(false);
                }).Wait();
            }
        }
    }
}
