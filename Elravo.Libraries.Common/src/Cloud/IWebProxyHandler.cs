/*
 * Supplies an IWebProxy that callers apply to their network requests.
 */
using System.Net;

namespace Elravo.Libraries.Common.Cloud
{
    public interface IWebProxyHandler
    {
        IWebProxy GetWebProxy();
    }
}
