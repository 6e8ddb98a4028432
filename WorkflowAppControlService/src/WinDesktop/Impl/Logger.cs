/*
 * Implements ILogger by forwarding each message and caller name to WorkflowAppControl.DebugOut and
 * swallowing any exception. When the caller name is omitted, it is filled with the calling
 * member's name.
 */
using System.Runtime.CompilerServices;
using WorkflowAppControlService;

namespace WorkflowAppControlService.WinDesktop.Impl
{
    internal class Logger : AppControl.Interface.ILogger
    {
        public Logger()
        {
        }

        public void OutputLog(string log, [CallerMemberName]string callerName = "")
        {
            try
            {
                WorkflowAppControl.DebugOut(log, callerName);
            }
            catch
            {
                // Diagnostics must never take down the service itself.
            }
        }
    }
}
