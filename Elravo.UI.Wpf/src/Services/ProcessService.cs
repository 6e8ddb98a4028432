/*
 * Starts an external program with arguments and reports whether starting it threw. A thrown
 * exception is logged as critical and yields false.
 */
using System;
using System.Diagnostics;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class ProcessService : IProcessService
    {
        public bool Start(string filePath, string arguments)
        {
            bool isSucceeded = true;

            Process p = null;
            try
            {
                p = Process.Start(filePath, arguments);
            }
            catch (Exception ex)
            {
                isSucceeded = false;
                // Wait blocks until the log write completes, so Start returns false only after the
                // error is logged.
                LogOutput.GetInstance().WriteAsync(
                    LogOutput.Event.Error,
                    "",
                    LogOutput.TypeCritical,
                    null,
                    LogOutput.ObjectContainer(ex)
                ).Wait();
            }
            finally
            {
                // Releases only the Process object; the started program keeps running.
                if (p != null) p.Dispose();
            }
            return isSucceeded;
        }
    }
}
