// Query2 status messages (written from LocalStatusMessage, its caller): the resource table of message keys by status code.
using System.Resources;

namespace Norvirex.AppDevKit.Query2.StatusMessageResourceLib.Properties
{
    /// <summary>
    /// Keys: {INK_|LASER_|DS_}{code} give the status message, {prefix}StatusType_{code} its
    /// type (3 alert, 2 warning, 1 OK, 0 ignore). The table ships keys, not texts.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Norvirex.AppDevKit.Query2.StatusMessageResourceLib.Properties.Resources", typeof(Resources).Assembly));
    }
}
