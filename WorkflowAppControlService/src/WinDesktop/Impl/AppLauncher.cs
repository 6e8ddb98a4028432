/*
 * Asks a per-user agent process to launch the desktop application by sending one request line over
 * a local named pipe and waiting for one reply line. Launch succeeds only when a console user is
 * logged on, the pipe connects within five seconds, and a reply equal to OK arrives within fifteen
 * seconds. Every failure is written to the Windows event log as a warning and returns false.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

using AppControl;

namespace WorkflowAppControlService.WinDesktop.Impl
{
    internal class AppLauncher : Interface.IAppLauncher
    {
        private const string AgentPipeNameBase = "WorkflowAgentPipe";
        private const string RequestLaunch = "LAUNCH";
        private const string ResponseOk = "OK";
        private const int ConnectTimeoutMilliseconds = 5000;
        private const int ResponseTimeoutMilliseconds = 15000;
        private const string EventLogSource = "WorkflowAppControl";

        public bool Launch()
        {
            var userName = AppControl.InterService.GetActiveUserName.Get();
            if (string.IsNullOrEmpty(userName))
            {
                WriteEventLog("Cannot launch iPrint&Scan: no user is logged on to the console.");
                return false;
            }

            try
            {
                // The pipe name appends the console user name to the base, so user1 gives
                // WorkflowAgentPipeuser1 and each user's agent has its own pipe. Impersonation
                // level None keeps the server from impersonating this service's account.
                using (var pipe = new NamedPipeClientStream(
                    ".", AgentPipeNameBase + userName, PipeDirection.InOut, PipeOptions.None,
                    System.Security.Principal.TokenImpersonationLevel.None))
                {
                    pipe.Connect(ConnectTimeoutMilliseconds);
                    // UTF-8 without a byte order mark keeps the request line exactly LAUNCH.
                    // leaveOpen lets the outer using own and close the pipe, and AutoFlush sends
                    // the line before the read starts.
                    using (var writer = new StreamWriter(pipe, new UTF8Encoding(false), 1024, leaveOpen: true) { AutoFlush = true })
                    using (var reader = new StreamReader(pipe, new UTF8Encoding(false), false, 1024, leaveOpen: true))
                    {
                        writer.WriteLine(RequestLaunch);
                        var responseTask = reader.ReadLineAsync();
                        if (!responseTask.Wait(ResponseTimeoutMilliseconds))
                        {
                            // Retrieve the faulted continuation so nothing surfaces later as an
                            // unobserved-task failure.
                            responseTask.ContinueWith(t => { var ignored = t.Exception; },
                                TaskContinuationOptions.OnlyOnFaulted);
                            WriteEventLog("Cannot launch iPrint&Scan: the iPSMonitor agent did not respond.");
                            return false;
                        }
                        // If the pipe closes before any line arrives, the result is null, which
                        // also fails this comparison.
                        if (responseTask.Result != ResponseOk)
                        {
                            WriteEventLog("Cannot launch iPrint&Scan: the iPSMonitor agent returned '" + responseTask.Result + "'.");
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch (TimeoutException)
            {
                // Connect throws TimeoutException when no server has opened the pipe within the
                // connect timeout, and that is reported as the agent not running.
                WriteEventLog("Cannot launch iPrint&Scan: the iPSMonitor agent is not running for user '" + userName + "'. The workflow push feature requires iPSMonitor to be resident.");
                return false;
            }
            catch (Exception ex)
            {
                WriteEventLog("Cannot launch iPrint&Scan: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Write failures are swallowed so that reporting a launch problem can never throw out of
        /// Launch.
        /// </summary>
        private static void WriteEventLog(string message)
        {
            try
            {
                System.Diagnostics.EventLog.WriteEntry(EventLogSource, message, System.Diagnostics.EventLogEntryType.Warning);
            }
            catch (Exception)
            {
                // Event log writing is best-effort only.
            }
        }
    }
}
