/*
 * Opens a path through Process.Start and reports success as a bool, logging any failure as a
 * critical machine error.
 */
using System;
using Elravo.UI.Core.Services;
using System.Diagnostics;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Services
{
    public class OpenDirectoryService : IOpenDirectoryService
    {
        public bool Open(string path)
        {
            bool result = true;
            Process process = null;
            try
            {
                process = Process.Start(path);
            }
            catch (Exception e)
            {
                result = false;
                // Waiting on the log task means Open returns false only after the entry has been
                // written.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MACHINE_ERROR, "", LogOutput.TypeCritical,
                    objects: LogOutput.ObjectContainer(e)).Wait();
            }
            finally
            {
                // Process.Start can return null when no new process is started. Dispose only
                // releases the handle and leaves any started process running.
                process?.Dispose();
            }
            return result;
        }
    }
}
