/*
 * Builds the fallback web proxy: the system default proxy, sending the current user's network
 * credentials.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Communication.Proxy {
    using System.Net;

    public class WebProxyCreater
    {
        public static IWebProxy CreateDefault()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

            return proxy;
        }
    }
}
