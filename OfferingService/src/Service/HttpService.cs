/*
 * Sends one HTTP request per call and returns the body text, not a deserialized object. Each call
 * builds a short-lived HttpClient over one of two static handlers shared by all instances. It then
 * adds the API key, bearer token, JSON body and User-Agent as supplied. Exceptions raised while
 * building or sending the request become a result with status ServiceUnavailable instead of
 * propagating. Because the handlers and the proxy flag are static, proxy setup is process-wide.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using OfferingService.Data;
using Newtonsoft.Json;

namespace OfferingService.Service
{
    /// <summary>
    /// HTTP Web service class to send HTTP requests and receive responses from remote servers.
    /// </summary>
    public class HttpService : IHttpService
    {
        /// <summary>
        /// Handler for the proxy
        /// </summary>
        static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();

        /// <summary>
        /// Handler for the non-proxy
        /// </summary>
        static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();
        
        /// <summary>
        /// Boolean to tell if handlerWithProxy is used or not.
        /// </summary>
        static bool isHandlerWithProxyUsed = false;

        /// <summary>
        /// Web proxy to be used.
        /// </summary>
        private IWebProxy proxy;

        /// <summary>
        /// Timeout in milliseconds. A value of 0 or below leaves HttpClient's default timeout in
        /// place.
        /// </summary>
        private double timeout;
        /// <summary>
        /// Setting ServicePointManager.SecurityProtocol changes the allowed protocols for the whole
        /// process, not only this instance, and every construction applies it again.
        /// </summary>
        public HttpService(double httpAccessMilliSecTimeout = 0,  IWebProxy proxy = null)
        {
            // Set security protocol to TLS, TLS11 and TLS12
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                | SecurityProtocolType.Tls11
                | SecurityProtocolType.Tls12;

            this.proxy = proxy;
            timeout = httpAccessMilliSecTimeout;
        }

        /// <summary>
        /// Send HTTP request and return its response with content that has been JSON-deserializd to the specified type
        /// </summary>
        /// <param name="httpMethod">HTTP method to use</param>
        /// <param name="requestUri">URI to request to</param>
        /// <param name="key">API key for HTTP headers</param>
        /// <param name="accessToken">Access Token for HTTP headers</param>
        /// <param name="requestBody">Request content to be JSON-serialized and included with the reuqest</param>
        /// <param name="requestBodyList">Request list content to be JSON-serialized and included with the reuqest</param>
        /// <returns>The response content that has been JSON-deserializd to the specified type</returns>
		public async Task<HttpResult<string>> GetResponseContent(HttpMethod httpMethod, string requestUri, string client = null, string key = null, string accessToken = null, System.Collections.Generic.Dictionary<string, string> requestBody = null, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> requestBodyList = null )
        {
            using (var httpClient = CreateHttpClient())
            {
                try
                {
                    // Add API key and Access Token by HTTP headers
                    HttpRequestMessage httpRequest = new HttpRequestMessage(httpMethod, requestUri);
                    // Headers are added only for non-empty values, so calls made without a token,
                    // such as the token refresh, send no Authorization header.
                    if (!String.IsNullOrEmpty(key))
                    {
                        httpRequest.Headers.Add("X-API-KEY", key);
                    }

                    if (!String.IsNullOrEmpty(accessToken))
                    {
                        httpRequest.Headers.Add("Authorization", "Bearer " + accessToken);
                    }

                    if (requestBody != null)
                    {
                        string reqBodyString = Newtonsoft.Json.JsonConvert.SerializeObject(requestBody);
                        httpRequest.Content = new StringContent(reqBodyString, Encoding.UTF8, "application/json");
                    }

                    // When both a dictionary and a list are given, the list replaces the
                    // dictionary content because it is assigned last. An empty list still sends
                    // the JSON body [].
                    if (requestBodyList != null)
                    {
                        string reqBodyString = Newtonsoft.Json.JsonConvert.SerializeObject(requestBodyList);
                        httpRequest.Content = new StringContent(reqBodyString, Encoding.UTF8, "application/json");
                    }

                    
                    // ConfigureAwait(false) resumes on a pool thread rather than the caller's
                    // context, which avoids a deadlock when a caller blocks on the task.
                    HttpResponseMessage response = await httpClient.SendAsync(httpRequest).ConfigureAwait(continueOnCapturedContext: false);
                    if (response.IsSuccessStatusCode)
                    {
                        string httpBodyContent;
                        httpBodyContent = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                        return new HttpResult<string>(httpBodyContent, response.StatusCode);
                    }

                    // A non-success status returns a null Value with no exception. For example, a
                    // 404 gives (null, NotFound, null).
                    return new HttpResult<string>(null, response.StatusCode);

                }
                catch (HttpRequestException ex)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, ex);
                }
                catch (TaskCanceledException ex)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, ex);
                }
                // In the case of some incurable errors in runtime except for the communication error like a JSON serialization/deserialzation error?
                catch (Exception ex)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, ex);
                }
                
            }
        }

        private HttpClient CreateHttpClient()
        {
            // HttpClientHandler properties cannot be changed once the handler has sent a request.
            // The shared proxy handler is therefore configured once, by the first instance that
            // has a proxy. The flag stops later instances from touching it, so only that first
            // proxy is ever applied.
            if (proxy != null && !isHandlerWithProxyUsed)
            {
                handlerWithProxy.Proxy = proxy;
                handlerWithProxy.UseProxy = true;
                isHandlerWithProxyUsed = true;
            }

            HttpClientHandler handler = proxy == null ? handlerWithoutProxy : handlerWithProxy;

            // Passing false for disposeHandler keeps the static handler alive when the using block
            // disposes this client, so later requests can reuse it.
            var client = new HttpClient(handler, false);
            if(timeout > 0)
            {
                client.Timeout = TimeSpan.FromMilliseconds(timeout);
            }

            // Set user-agent
            var userAgent = OfferingServiceSettings.UserAgent;
            // TryAddWithoutValidation accepts a User-Agent string that the strict header parser
            // might reject.
            if (!String.IsNullOrEmpty(userAgent))
                client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", userAgent);

            return client;
        }     
    }
}
