// Test double for the user's browser: an xdg-open first on PATH that records each URL the program opens.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

sealed class FakeBrowser : IDisposable
{
    readonly string directory;
    readonly string log;
    readonly string oldPath;
    int taken;

    public FakeBrowser()
    {
        directory = Directory.CreateTempSubdirectory("fakebrowser").FullName;
        log = Path.Combine(directory, "opened.txt");
        var script = Path.Combine(directory, "xdg-open");
        File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + log + "'\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        oldPath = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", directory + ":" + oldPath);
    }

    /// <summary>
    /// The next URL the program opened, waiting at most the given time.
    /// </summary>
    public async Task<Uri> NextUrlAsync(TimeSpan timeout)
    {
        var deadline = DateTime.UtcNow + timeout;
        while (DateTime.UtcNow < deadline)
        {
            if (File.Exists(log))
            {
                var text = File.ReadAllText(log);
                var lines = text.Split('\n');
                // Only lines that end in a newline are complete.
                if (lines.Length - 1 > taken)
                {
                    return new Uri(lines[taken++]);
                }
            }
            await Task.Delay(50);
        }
        throw new TimeoutException("The program opened no URL");
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("PATH", oldPath);
        Directory.Delete(directory, true);
    }
}
