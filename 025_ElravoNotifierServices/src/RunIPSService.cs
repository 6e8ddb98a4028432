using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Elravo.Notifier.Services
{
    /// <summary>
    /// Starts the main app executable, which is expected in the directory one level above this
    /// assembly's folder.
    /// </summary>
    public static class RunIPSService
    {
        /// <summary>
        /// Run target process.
        /// </summary>
        /// <param name="args">Startup arguments.</param>
        /// <returns>True if succeeded, false if failed.</returns>
        public static bool Run(string args)
        {
            // Two GetDirectoryName calls: the first strips the assembly file name, the second
            // moves up one more folder.
            var ipsParentPath = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            var ipsFileName = Path.Combine(ipsParentPath, "Brother iPrint&Scan");
            var psi = new ProcessStartInfo(ipsFileName, args);

            // The working directory is set to the executable path itself, not to its folder.
            psi.WorkingDirectory = ipsFileName;
            psi.UseShellExecute = true;

            // Process.Start can return null when the shell does not start a new process, which is
            // reported as false. Start failures throw rather than return false.
            return Process.Start(psi) != null;
        }
    }
}
