using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Get Image Class Registry Search service
    /// </summary>
    public interface IImageClassRegistrySearchService
    {
        /// <summary>
        /// Set logger
        /// </summary>
        /// <param name="logger">Logger</param>
        void SetLogger(Action<int, string, object[]> logger);

        /// <summary>
        /// Determines whether [search scan key handler application] [the specified ip address].
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="needle">The needle.</param>
        /// <returns><c>true</c> if [search scan key handler application by ip] [the specified ip address]; otherwise, <c>false</c>.</returns>
        bool SearchScanKeyHandlerAppByIP(string ipAddress, string needle = "iPSMonitor.exe");

        /// <summary>
        /// Determines whether [search scan key handler application by vid pid] [the specified vendor id].
        /// </summary>
        /// <param name="vendorId">The vendor id.</param>
        /// <param name="productId">The product id.</param>
        /// <param name="needle">The needle.</param>
        /// <returns><c>true</c> if [search scan key handler application by vid pid] [the specified vendor id]; otherwise, <c>false</c>.</returns>
        bool SearchScanKeyHandlerAppByVidPid(int vendorId, int productId, string needle = "iPSMonitor.exe");
    }
}
