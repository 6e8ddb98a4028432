/*
 * Entry point of the Windows service process. It first hooks the process-wide unhandled exception
 * and unobserved task exception events, then builds the logger and service object. It registers
 * dependencies through SetUp.DoSetUp and hands the service to ServiceBase.Run, which blocks until
 * the service stops.
 */
using System;
using System.ServiceProcess;
using System.Threading.Tasks;
using WorkflowAppControlService.WinDesktop;
using WorkflowAppControlService.WinDesktop.Impl;

namespace WorkflowAppControlService.WinDesktop
{
    static class Program
    {
        #region Private Methods

        static void Main()
        {
            // Diagnostics: record unhandled exceptions and unobserved task exceptions.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                LogUnhandledException("AppDomain.UnhandledException", e.ExceptionObject as Exception);
            };
            TaskScheduler.UnobservedTaskException += (sender, e) =>
            {
                LogUnhandledException("TaskScheduler.UnobservedTaskException", e.Exception);
            };

            var logger = new Logger();
            var service = new WorkflowAppControl();
            SetUp.DoSetUp(logger);
            ServiceBase.Run(new ServiceBase[]
            {
                service
            });
        }

        /// <summary>
        /// Uses a new Logger rather than DIContainer, so it still works if registration failed. A
        /// non-Exception object arrives as null, which WriteError reports as unknown.
        /// </summary>
        static void LogUnhandledException(string source, Exception exception)
        {
            try
            {
                new Logger().OutputLog("Unhandled exception (" + source + ") : " + exception, nameof(LogUnhandledException));
            }
            catch { /* best-effort */ }
            ServiceEventLog.WriteError("WorkflowAppControlService unhandled exception (" + source + ")", exception);
        }
        #endregion Private Methods
    }
}
