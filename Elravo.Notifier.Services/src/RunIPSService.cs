using Elravo.Common.DI;
using Elravo.UI.Core.Services;

namespace Elravo.Notifier.Services
{
    /// <summary>
    /// Starts the main app executable through the notifier's process control.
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
            // The app is started (or found running) by the notifier's process control; -1 means it did not start.
            return RDI.Resolve<IIPSProcessControlService>().StartDesktopFromMonitor(args).Result != -1;
        }
    }
}
