namespace Elravo.Libraries.Windows.Converter;

using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;

/// <summary>
/// Definition of a class that monitors creation completion of a file.
/// </summary>
public class FileWatcher : DisposableBase
{
    private FileSystemWatcher watcher = new System.IO.FileSystemWatcher();

    private string filePath = string.Empty;

    private bool disposed = false;

    /// <summary>
    /// Constructor of FileWatcher class.
    /// </summary>
    /// <param name="filePath">File path.</param>
    public FileWatcher(string filePath)
    {
        this.filePath = filePath;
        // Watches only the directory that holds the file; the directory must exist or setting Path
        // throws.
        watcher.Path = Path.GetDirectoryName(filePath);
        watcher.Filter = Path.GetFileName(filePath);
        watcher.IncludeSubdirectories = false;
    }

    /// <summary>
    /// Method to monitor the creation of the file.
    /// </summary>
    /// <param name="timeout">Monitoring time (timeout time).</param>
    /// <returns>Task with bool type value.True for file creation success,false for file creation failure.</returns>
    public async Task<bool> IsCreated(int timeout = 10000)
    {
        return await Task.Run(() =>
        {
            var res = false;
            Stopwatch sw = new Stopwatch();
            sw.Restart();

            if (disposed)
            {
                return false;
            }

            // Any change to the file name counts; WaitForChanged blocks for at most timeout ms.
            var result = watcher.WaitForChanged(WatcherChangeTypes.All, timeout);
            if (!result.TimedOut)
            {
                switch (result.ChangeType)
                {
                    case WatcherChangeTypes.Created:
                    case WatcherChangeTypes.Changed:
                        Stream stream = null;
                        // The open is retried every 200 ms until it succeeds with FileShare.None,
                        // so the writer has closed the file; the stopwatch counts from the start,
                        // so the whole wait is bounded by timeout.
                        while (sw.ElapsedMilliseconds < timeout)
                        {
                            if (disposed)
                            {
                                return false;
                            }

                            try
                            {
                                FileStream openFileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                                stream = openFileStream;
                                if (openFileStream != null)
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                Thread.Sleep(200);
                            }
                        }

                        if (stream != null)
                        {
                            res = true;
                            stream.Close();
                        }

                        break;
                    case WatcherChangeTypes.Renamed:
                    default:
                        // A rename or other change type faults the task and reaches callers as an
                        // exception.
                        throw new InvalidProgramException();
                }
            }

            return res;
        });
    }

    /// <summary>
    /// Method to release the disposable resource.
    /// </summary>
    /// <param name="disposing">True: Releases both disposable and non-disposable resources.
    /// False: Releases only non-disposable resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        // Sets the flag that IsCreated polls, so a running wait gives up at its next check.
        if (disposing)
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
        }

        disposed = true;
    }
}
