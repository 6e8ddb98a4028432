// Test stand-in for the offer server: answers the offer and history routes on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfferingService.Data;
using OfferingService.Service;

namespace OfferingService.Tests
{
    /// <summary>
    /// Keeps the posted histories and answers each request the way the offer server's routes do.
    /// </summary>
    public sealed class LoopbackOfferServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public string BaseUrl { get; }

        /// <summary>
        /// Every posted history item, in arrival order across all requests.
        /// </summary>
        public List<JObject> History { get; } = new List<JObject>();

        /// <summary>
        /// The request objects are kept so tests can read headers and query strings after the call.
        /// </summary>
        public List<HttpListenerRequest> Requests { get; } = new List<HttpListenerRequest>();

        public LoopbackOfferServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // BaseUrl carries /app but the listener prefix covers the whole root. A path outside
            // /app, such as /nowhere, therefore still reaches Serve and gets a 404.
            BaseUrl = "http://127.0.0.1:" + port + "/app";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                var request = context.Request;
                // Requests are logged before routing, so every request is counted, including ones
                // answered with 404.
                lock (Requests) Requests.Add(request);
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var status = 200;
                string answer;
                var path = request.Url.AbsolutePath;
                if (request.HttpMethod == "GET" && path == "/app/api/v1/offers/inapp")
                {
                    var offers = new JArray();
                    // One offer is made per comma-separated model, echoing the model in the id,
                    // title and condition. Models HL-L1000 with language ja give offer-HL-L1000
                    // titled "HL-L1000 ja". A missing models parameter becomes "" and yields one
                    // offer named "offer-".
                    foreach (var model in (request.QueryString["models"] ?? "").Split(','))
                    {
                        offers.Add(new JObject
                        {
                            ["offer_id"] = "offer-" + model,
                            ["title"] = model + " " + request.QueryString["language"],
                            ["condition"] = new JObject { ["model"] = new JArray(model), ["country"] = new JArray(request.QueryString["country"]) },
                        });
                    }
                    answer = new JObject { ["success"] = true, ["code"] = "200", ["offers"] = offers }.ToString();
                }
                else if (request.HttpMethod == "POST" && path == "/app/api/v1/history")
                {
                    var results = new JArray();
                    // Each item of the posted array is stored and answered with its own merge_id.
                    // message_id counts all items held so far, so the second item ever posted gets
                    // msg-2.
                    foreach (JObject item in JArray.Parse(body))
                    {
                        lock (History) History.Add(item);
                        results.Add(new JObject { ["merge_id"] = item["merge_id"], ["message_id"] = "msg-" + History.Count, ["success"] = true });
                    }
                    answer = new JObject { ["success"] = true, ["results"] = results }.ToString();
                }
                else if (path == "/app/broken")
                {
                    // Answers status 200 with a JSON content type but a body that is not JSON.
                    answer = "<html>not json</html>";
                }
                else
                {
                    status = 404;
                    answer = "";
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Stop then Close makes the pending GetContextAsync fail, ending Serve.
        /// </summary>
        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }

    /// <summary>
    /// Hands each request to the library's own HttpService with the configured server address
    /// replaced by the loopback server's.
    /// </summary>
    public sealed class LoopbackHttpService : IHttpService
    {
        /// <summary>
        /// The library's HttpService, created with a 10000 timeout value, makes the actual
        /// requests.
        /// </summary>
        private readonly HttpService _inner = new HttpService(10000);
        private readonly string _from;
        private readonly string _to;

        public LoopbackHttpService(Config config, string to)
        {
            _from = OfferingConfiguration.GetClientUrl(config);
            _to = to;
        }

        public string Redirect { get; set; }

        public Task<HttpResult<string>> GetResponseContent(HttpMethod httpMethod, string requestUri, string client = null, string key = null, string accessToken = null, Dictionary<string, string> requestBody = null, List<Dictionary<string, object>> requestBodyList = null)
        {
            // Redirect, when set, replaces the whole address. Otherwise the configured client URL
            // prefix is cut off and the loopback base put in its place, which assumes every
            // requestUri begins with that prefix. A requestUri shorter than the prefix makes
            // Substring throw.
            var uri = Redirect ?? _to + requestUri.Substring(_from.Length);
            return _inner.GetResponseContent(httpMethod, uri, client, key, accessToken, requestBody, requestBodyList);
        }
    }
}
