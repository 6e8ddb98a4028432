using System.Net;
using WebStorageService.OneDrive;

namespace WebStorageService
{
    /// <summary>
    /// Factory for provider services; the private constructor prevents instances of this class.
    /// </summary>
    public class StorageService
    {
        StorageService()
        {
        }

        /// <summary>
        /// Create Web Storage Service instance based on parameters.
        /// </summary>
        /// <param name="info">Configuration parameters to create storage service instance.</param>
        /// <param name="proxySettings">Proxy Settings.</param>
        /// <returns>New instance of IWebStorageService</returns>
        public static IWebStorageService CreateInstance(WebStorageServiceInfo info, ProxySettings proxySettings = null)
        {
            // Stays null when Kind matches none of the cases, so callers get null rather than an
            // exception for an unhandled provider.
            IWebStorageService service = null;

            // Each case passes the same settings on; a new provider needs a case in both
            // overloads.
            switch (info.Kind)
            {
                case StorageServiceKind.GoogleDrive:
                    service = new GoogleDriveService(info, proxySettings);
                    break;
                case StorageServiceKind.OneDrive:
                    service = new OneDriveService(info, proxySettings);
                    break;
                case StorageServiceKind.Dropbox:
                    service = new DropboxService(info, proxySettings);
                    break;
            }

            return service;
        }

        /// <summary>
        /// Create Web Storage Service instance based on parameters.
        /// </summary>
        /// <param name="info">Configuration parameters to create storage service instance.</param>
        /// <param name="webProxy">If you want to use the system proxy, specify WebRequest.DefaultWebProxy.</param>
        /// <returns>New instance of IWebStorageService</returns>
        public static IWebStorageService CreateInstance(WebStorageServiceInfo info, IWebProxy webProxy)
        {
            // Same mapping as the proxy settings overload, but hands an IWebProxy to the service
            // instead; an unhandled Kind again returns null.
            IWebStorageService service = null;

            switch (info.Kind)
            {
                case StorageServiceKind.GoogleDrive:
                    service = new GoogleDriveService(info, webProxy);
                    break;
                case StorageServiceKind.OneDrive:
                    service = new OneDriveService(info, webProxy);
                    break;
                case StorageServiceKind.Dropbox:
                    service = new DropboxService(info, webProxy);
                    break;
            }

            return service;
        }
    }
}
