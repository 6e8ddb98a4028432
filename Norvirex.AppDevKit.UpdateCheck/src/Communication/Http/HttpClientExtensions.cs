using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.Http
{
    /// <summary>
    /// Creates the HTTP client for the update server and sends the XML requests.
    /// </summary>
    static class HttpClientExtensions
    {
        public static HttpClient Create(IWebProxy proxy)
        {
            var handler = new HttpClientHandler { Proxy = proxy, UseProxy = proxy != null };
            return new HttpClient(handler, true);
        }

        public static async Task<HttpResponseMessage> PostAsync(HttpClient client, string url, string xml, CancellationToken? token)
        {
            var content = new StringContent(xml, Encoding.UTF8, "text/xml");
            var response = await client.PostAsync(url, content, token ?? CancellationToken.None).ConfigureAwait(false);
            return response.EnsureSuccessStatusCode();
        }

        public static async Task<HttpResponseMessage> GetAsync(HttpClient client, string url, CancellationToken? token)
        {
            var response = await client.GetAsync(url, token ?? CancellationToken.None).ConfigureAwait(false);
            return response.EnsureSuccessStatusCode();
        }
    }
}
