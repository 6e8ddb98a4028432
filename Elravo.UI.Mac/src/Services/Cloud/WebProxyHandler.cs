/*
 * Supplies no web proxy: GetWebProxy returns null on every call and reads no configuration.
 */
using System.Net;
using Elravo.Libraries.Common.Cloud;

namespace Elravo.UI.Mac.Services.Cloud
{
    /// <inheritdoc cref="IWebProxyHandler"/>
    public class WebProxyHandler : IWebProxyHandler
    {
        /// <inheritdoc cref="IWebProxyHandler.GetWebProxy"/>
        public IWebProxy GetWebProxy()
        {
            return null;
        }
    }
}
