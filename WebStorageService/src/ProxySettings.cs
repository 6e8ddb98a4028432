/*
 * Holds a proxy address, port and credentials, and turns them into an IWebProxy. The private
 * ProxyUri joins the URL and port, and CreateWebProxy builds a WebProxy from that string with the
 * account and password as credentials.
 */
using System.Net;

namespace WebStorageService
{
    public class ProxySettings
    {
        public string ProxyUrl
        {
            get;
            set;
        }

        public int ProxyPort
        {
            get;
            set;
        }

        public string ProxyAccount
        {
            get;
            set;
        }

        public string ProxyPassword
        {
            get;
            set;
        }

        private string ProxyUri
        {
            get
            {
                var uri = ProxyUrl;
                if (ProxyPort != default(int))
                {
                    uri = ProxyUrl + ":" + ProxyPort.ToString();
                }

                return uri;
            }
        }

        public static IWebProxy CreateWebProxy(ProxySettings settings)
        {
            // Null settings produce a null proxy rather than an exception.
            IWebProxy proxy = null;

            if (settings != null)
            {
                proxy = new WebProxy(settings.ProxyUri);
                proxy.Credentials = new NetworkCredential(settings.ProxyAccount, settings.ProxyPassword, "ap");
            }

            return proxy;
        }
    }
}
