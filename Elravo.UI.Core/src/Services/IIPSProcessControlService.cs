using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Controls the Desktop and StatusMonitor helper processes from each other. Start calls return
    /// a Task of int and Close calls return a bool. Terminate and Kill return nothing, so callers
    /// get no result from them. Start calls accept null args by default.
    /// </summary>
    public interface IIPSProcessControlService
    {
        /// <summary>
        /// Start Desktop from StatusMonitor.
        /// </summary>
        Task<int> StartDesktopFromMonitor(string args = null);

        /// <summary>
        /// Start StatusMonitor from Desktop.
        /// </summary>
        Task<int> StartMonitorFromDesktop(string args = null);

        /// <summary>
        /// Close Desktop from StatusMonitor.
        /// </summary>
        bool CloseDesktopFromMonitor();

        /// <summary>
        /// Close StatusMonitor from Desktop.
        /// </summary>
        bool CloseMonitorFromDesktop();

        /// <summary>
        /// Terminate StatusMonitor from Desktop.
        /// </summary>
        void TerminateMonitorFromDesktop();

        /// <summary>
        /// Terminate Desktop from StatusMonitor.
        /// </summary>
        void TerminateDesktopFromMonitor();

        /// <summary>
        /// Get IPSMonitor arguments for SearchDeviceFinished.
        /// </summary>
        /// <returns>The args</returns>
        string GetFromDesktopArgs();

        /// <summary>
        /// Get current executable directory path or UWP installation path.
        /// </summary>
        string GetDesktopPathFromMonitor();

        /// <summary>
        /// Return current IPSMonitor process is exist.
        /// </summary>
        bool IsMonitorExist();

        /// <summary>
        /// Return the current is running in the state of the IPS desktop process.
        /// </summary>
        bool IsDesktopExist();

        /// <summary>
        /// Get Monitor path
        /// </summary>
        string GetMonitorPathFromDesktop();

        /// <summary>
        /// Kill Monitor
        /// </summary>
        void KillMonitorFromDesktop();
    }
}
