/*
 * Fetches a URL as a stream, turning every failure into a status code instead of throwing. Each
 * call builds a fresh HttpClient over one of two static handlers shared by all instances, one with
 * a proxy and one without. It then disposes the client but not the handler. The proxy is written
 * to the shared proxy handler only once, for the first proxied client created.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services {
  public class HttpService: IHttpService {
    /// <summary>
    /// A timeout of zero or less keeps HttpClient's default timeout.
    /// </summary>
    public HttpService(double httpAccessMilliSecTimeout = 0, IWebProxy proxy = null) {
      this.proxy = proxy;
      this.timeout = httpAccessMilliSecTimeout;
    }

    public async Task<HttpResult<Stream>> GetStream(string requestUri) {
      var http = this.CreateHttpClient();

      try {
        var response = await http.GetAsync(requestUri);
        if (response.IsSuccessStatusCode) {
          var stream = await response.Content.ReadAsStreamAsync();

          // UI側でDispose

          return new HttpResult<Stream>(stream, response.StatusCode);
        } else {
          return new HttpResult<Stream>(null, response.StatusCode);
        }
      } catch (HttpRequestException) {
        // Connection failures, timeouts (which surface as TaskCanceledException) and any other
        // exception all map to ServiceUnavailable with a null value.
        return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
      } catch (TaskCanceledException) {
        return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
      } catch (Exception) {
        return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
      } finally {
        http.Dispose();
      }
    }

    private HttpClient CreateHttpClient() {
      
      if (proxy != null && !isHandlerWithProxyUsed) {
        // HttpClientがまともなプロキシ設定をサポートしていないようなので、Proxy、UseProxyを初回時にだけ設定する
        // HttpClientはHttpClientHandler変更後に再起動する必要があるが、アプリケーション提供側で再起動タイミングが管理できないので、
        // とりあえず、初回に設定しておく。また、２回目を設定する場合はHttpClientHandlerを新規未使用のものに切り替えてつかう
        // GetHandler()固定ですると、ProxyTestで死ぬ。
        handlerWithProxy.Proxy = proxy;
        handlerWithProxy.UseProxy = true;
        isHandlerWithProxyUsed = true;
      }

      // Passing false keeps the shared handler alive when this client is disposed, so later calls
      // can reuse it.
      var client = new HttpClient(this.proxy == null ? handlerWithoutProxy : handlerWithProxy, false);

      if (timeout > 0) {
        client.Timeout = TimeSpan.FromMilliseconds(timeout);
      }

      return client;
    }

    // 別のプロキシ設定の時は使わない。
    private static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();
    private static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();

    private static bool isHandlerWithProxyUsed = false;
    private IWebProxy proxy;
    private double timeout;
  }
}
