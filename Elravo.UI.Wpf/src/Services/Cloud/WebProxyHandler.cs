/*
 * Returns the system-configured web proxy with the current user's default network credentials
 * attached, or null when no proxy is returned.
 */
using Elravo.Libraries.Common.Cloud;
using System.Net;

namespace Elravo.UI.Wpf.Services.Cloud
{
    public class WebProxyHandler : IWebProxyHandler
    {
        public IWebProxy GetWebProxy()
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            if (proxy != null)
            {
                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
            return proxy;
        }
    }
}
