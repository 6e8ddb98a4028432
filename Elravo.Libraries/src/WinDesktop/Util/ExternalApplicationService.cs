/*
 * Launches programs and files through Process.Start and reports the outcome as a bool instead of
 * throwing. Execute starts a path directly, using its parent directory as the working directory,
 * and OpenFiler reuses it with no arguments. ExecuteBySystemDefaultApp hands an existing file to
 * the shell, which opens it with its associated application.
 */
using System;
using System.Diagnostics;
using System.IO;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.WinDesktop.Util;

public class ExternalApplicationService : IExternalApplicationService
{
    public bool Execute(string filePath, string? arguments)
    {
        // Starts true, so success means only that Process.Start did not throw; a null process
        // still returns true.
        var isSuccessful = true;
        Process? process = null;
        try
        {
            // Process.Start may return null, so the dispose is null-conditional. Disposing only
            // releases the handle; the started program keeps running.
            process = Process.Start(new ProcessStartInfo
            {
                FileName = filePath,
                Arguments = arguments,
                WorkingDirectory = Path.GetDirectoryName(filePath) ?? string.Empty
            });
        }
        catch (Exception e)
        {
            isSuccessful = false;
            // Wait blocks until the error is logged before false is returned.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, LogOutput.ObjectContainer(e)).Wait();
        }
        finally
        {
            process?.Dispose();
        }

        return isSuccessful;
    }

    public bool OpenFiler(string directoryPath)
    {
        // A directory such as C:\Data\Out runs with C:\Data as its working directory.
        return Execute(directoryPath, null);
    }

    public bool ExecuteBySystemDefaultApp(string filePath)
    {
        var isSuccessful = false;
        Process? process = null;
        try
        {
            // Missing files and directories both fail File.Exists, so the method returns false
            // without logging.
            if (File.Exists(filePath))
            {
                process = Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
                // Set only after Start returns, so an exception from Start leaves the result
                // false.
                isSuccessful = true;
            }
        }
        catch (Exception e)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, LogOutput.ObjectContainer(e)).Wait();
        }
        finally
        {
            process?.Dispose();
        }

        return isSuccessful;
    }
}
