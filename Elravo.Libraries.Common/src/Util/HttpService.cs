/*
 * Performs HTTP GET requests that return the response body as a stream, wrapping the body and the
 * status code in a disposable result. Every HttpService instance builds its HttpClient on one of
 * two process-wide handlers, one for direct access and one for proxied access. The proxied handler
 * is configured once, from the first instance that supplies a proxy. Network failures and any
 * other exception are reported as a ServiceUnavailable status instead of being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.Libraries.Common.Util
{
    public class HttpService
    {
        /*
        HttpClientHandlerの詳しいバグの説明と回避策
        Proxyを無しで使用したいケースと、Proxyを有りで使用したいケースを両方サポートするために
        少し特殊なことをしていることに注意。

        Proxy有りでHandlerを使っていろいろやるGET関数の途中で、ProxyをオンにしたHandlerを使ってGetAsync()をすると
        同時に、Proxyを使わないケースでもGetAsync()をしていたとしても
        Proxyが有りになってしまう(= GetAsync()の参照先が別のところに行ってしまう)

        .NETのバグで起こっている現象のため仕方がない

        = 回避策 =
        ProxyIPが使われていない場合はProxyを無しで使う場合用のHandlerを使う
        ProxyIPが使われている場合は、Proxyを無しで使う場合用のHandlerと、Proxyがある場合用のHandlerを使う

        以下のコードを見れば処理がわかるはず
        */
        private readonly IWebProxy proxy;
        private readonly double timeout;
        private static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();
        private static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();
        /// <summary>
        /// This flag is static and is set only once, so every later instance with a non-null proxy
        /// reuses the proxy assigned by the first such instance, even if its own proxy differs.
        /// </summary>
        private static bool isHandlerWithProxyUsed = false;

        public HttpService(double httpAccessMilliSecTimeout = default, IWebProxy proxy = null)
        {
            this.proxy = proxy;
            this.timeout = httpAccessMilliSecTimeout;
        }

        public struct HttpResult<T> : IDisposable
        {
            public HttpStatusCode StatusCode { get; private set; }
            public T Value { get; private set; }
            public HttpResult(T value, HttpStatusCode statusCode) : this()
            {
                this.Value = value;
                this.StatusCode = statusCode;
            }
            /// <summary>
            /// Disposes Value only when it implements IDisposable; for the results of GetStream
            /// that is the response stream, so callers should dispose the result once they have
            /// read it.
            /// </summary>
            public void Dispose()
            {
                if (this.Value is IDisposable dispose)
                    dispose.Dispose();
            }
        }

        /// <summary>
        /// readonly HTTP access to get Stream value
        /// </summary>
        /// <param name="requestUri"></param>
        /// <returns></returns>
        public async Task<HttpResult<Stream>> GetStream(string requestUri)
        {
            try
            {
                using (var client = CreateHttpClient())
                {
                    var res = await client.GetAsync(requestUri).ConfigureAwait(false);
                    if (res.IsSuccessStatusCode)
                    {
                        var v = await res.Content.ReadAsStreamAsync().ConfigureAwait(false);
                        return new HttpResult<Stream>(v, res.StatusCode);
                    }
                    // A non-success status yields a null Value with the server's real status code,
                    // so callers must check StatusCode before using Value.
                    return new HttpResult<Stream>(null, res.StatusCode);
                }
            }
            catch (HttpRequestException)
            {
                // Request errors, timeouts or cancellations, and any other exception all collapse
                // to ServiceUnavailable with a null Value, so callers cannot tell these cases
                // apart.
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
            catch (TaskCanceledException)
            {
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
            catch (Exception)
            {
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
        }

        HttpClient CreateHttpClient()
        {
            // 無視しても何の影響もないが超重要。
            // Proxyを無しで使いたいケースと、Proxyを有りで使いたいケースを両方使うことがあるため、
            // Handlerを２つ作っているが、ProxyのIPが使われていなかった場合には、
            // Proxyを無しで使用する用のhandlerを使う。
            if (this.proxy != null)
            {
                if (!HttpService.isHandlerWithProxyUsed)
                {
                    HttpService.handlerWithProxy.Proxy = this.proxy;
                    HttpService.handlerWithProxy.UseProxy = true;
                    HttpService.isHandlerWithProxyUsed = true;
                }
            }
            // Passing false for disposeHandler lets the using block in GetStream dispose the
            // client without disposing the shared static handler that later clients still need.
            var client = new HttpClient(this.proxy is null ? // 超重要
                HttpService.handlerWithoutProxy : HttpService.handlerWithProxy
                , false);// 超重要
            // A timeout of zero or less, including the constructor default, leaves HttpClient's
            // own default timeout in place.
            if (this.timeout > 0)
            {
                //timeout_ = 0でtimeoutなしなっています
                client.Timeout = TimeSpan.FromMilliseconds(this.timeout);
            }
            return client;
        }
    }


}
