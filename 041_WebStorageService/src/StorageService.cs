/*
 * Factory that picks a concrete storage service from info.Kind. The private constructor leaves the
 * static methods as the only entry points. The two overloads build the same three service classes
 * and differ only in the proxy argument they pass on: an optional ProxySettings or an IWebProxy. A
 * kind that matches no case returns null, so callers must check the result before use.
 */
using System.Net;

namespace WebStorageService
{
    /// <summary>
    /// 웹 스토리지 서비스 객체를 생성할 인터페이스를 제공한다.
    /// </summary>
    public class StorageService
    {
        private StorageService()
        {
        }

        /// <summary>
        /// With proxySettings omitted, null is passed on to the chosen service's constructor.
        /// </summary>
        public static IWebStorageService CreateInstance(WebStorageServiceInfo info, ProxySettings proxySettings = null)
        {
            IWebStorageService instance = null;
            switch(info.Kind)
            {
                case StorageServiceKind.GoogleDrive:
                    instance = new GoogleDriveService(info, proxySettings);
                    break;
                case StorageServiceKind.OneDrive:
                    instance = new OneDriveService(info, proxySettings);
                    break;
                case StorageServiceKind.Dropbox:
                    instance = new DropboxService(info, proxySettings);
                    break;
                // An unlisted kind leaves instance null, and that null is returned.
                default:
                    break;
            }

            return instance;
        }

        /// <summary>
        /// Same selection as the overload above, except that the IWebProxy is passed on to the
        /// service's constructor.
        /// </summary>
        public static IWebStorageService CreateInstance(WebStorageServiceInfo info, IWebProxy webProxy)
        {
            IWebStorageService instance = null;
            switch (info.Kind)
            {
                case StorageServiceKind.GoogleDrive:
                    instance = new GoogleDriveService(info, webProxy);
                    break;
                case StorageServiceKind.OneDrive:
                    instance = new OneDriveService(info, webProxy);
                    break;
                case StorageServiceKind.Dropbox:
                    instance = new DropboxService(info, webProxy);
                    break;
                default:
                    break;
            }

            return instance;
        }
    }
}
