// Stand-in for SharePoint CSOM (Microsoft.SharePoint.Client): the members SharePointService calls, sent as REST requests to the site address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Text.Json;

namespace Microsoft.SharePoint.Client
{
    /// <summary>
    /// Collects loads and changes, and sends them to {Url}/_api/... when ExecuteQuery is called.
    /// </summary>
    public class ClientContext : IDisposable
    {
        private readonly HttpClient _http = new HttpClient(new HttpClientHandler { UseDefaultCredentials = true });
        private readonly List<Action> _pending = new List<Action>();
        private string _formDigest;

        public ClientContext(string webFullUrl)
        {
            Url = new Uri(webFullUrl).ToString();
            Web = new Web(this);
        }

        public string Url { get; }

        public Web Web { get; }

        /// <summary>Raised before each request is sent; handlers may add request headers.</summary>
        public event EventHandler<WebRequestEventArgs> ExecutingWebRequest;

        public void Load<T>(T clientObject, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
        {
            var members = retrievals.Select(r => ((r.Body as UnaryExpression)?.Operand ?? r.Body) as MemberExpression)
                .Where(m => m != null).ToList();
            // A retrieval of a child object or collection (Files, Folders) loads that object itself.
            var children = members.Where(m => m.Member is System.Reflection.PropertyInfo p && typeof(ClientObject).IsAssignableFrom(p.PropertyType)).ToList();
            var select = members.Except(children).Select(m => m.Member.Name).ToList();
            if (children.Count == 0 || select.Count > 0)
            {
                _pending.Add(() => clientObject.Fill(Send(HttpMethod.Get, clientObject.Path + (select.Count > 0 ? "?$select=" + string.Join(",", select) : ""), null)));
            }
            foreach (var child in children)
            {
                var childObject = (ClientObject)((System.Reflection.PropertyInfo)child.Member).GetValue(clientObject);
                _pending.Add(() => childObject.Fill(Send(HttpMethod.Get, childObject.Path, null)));
            }
        }

        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> clientObjects) where T : ClientObject
        {
            var result = new List<T>();
            // The result comes from enumerating the given objects when ExecuteQuery runs, not from
            // a server query as in CSOM.
            _pending.Add(() => result.AddRange(clientObjects));
            return result;
        }

        public void ExecuteQuery()
        {
            var pending = _pending.ToList();
            _pending.Clear();
            if (pending.Count == 0)
            {
                Send(HttpMethod.Get, "web", null);
            }
            // Each queued action sends its own REST request in turn, whereas CSOM sends the whole
            // batch as one request. A failure stops the loop, and the remaining actions, already
            // cleared, are dropped.
            foreach (var action in pending)
            {
                action();
            }
        }

        internal void AddPending(Action action)
        {
            _pending.Add(action);
        }

        internal JsonElement Send(HttpMethod method, string path, byte[] body, string contentType = null)
        {
            var request = new HttpRequestMessage(method, Url.TrimEnd('/') + "/_api/" + path);
            request.Headers.Add("Accept", "application/json;odata=nometadata");
            var args = new WebRequestEventArgs();
            // Only the request headers that handlers add are applied here; CSOM also lets handlers
            // change the web request itself.
            ExecutingWebRequest?.Invoke(this, args);
            foreach (string name in args.WebRequestExecutor.RequestHeaders.AllKeys)
            {
                request.Headers.TryAddWithoutValidation(name, args.WebRequestExecutor.RequestHeaders[name]);
            }
            if (method == HttpMethod.Post)
            {
                if (path != "contextinfo")
                {
                    _formDigest = _formDigest ?? Send(HttpMethod.Post, "contextinfo", null).GetProperty("FormDigestValue").GetString();
                    request.Headers.Add("X-RequestDigest", _formDigest);
                }
                request.Content = new ByteArrayContent(body ?? new byte[0]);
                if (contentType != null)
                {
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
            }
            using (var response = _http.Send(request))
            {
                var text = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                {
                    var message = response.ReasonPhrase;
                    try { message = JsonDocument.Parse(text).RootElement.GetProperty("error").GetProperty("message").GetString(); }
                    catch (Exception) { }
                    // Client errors such as a missing list surface as ClientRequestException here,
                    // while CSOM reports them as ServerException.
                    if ((int)response.StatusCode >= 500)
                    {
                        throw new ServerException(message);
                    }
                    throw new ClientRequestException(message);
                }
                try
                {
                    return JsonDocument.Parse(text).RootElement.Clone();
                }
                catch (JsonException ex)
                {
                    throw new ClientRequestException("The response is not a SharePoint answer.", ex);
                }
            }
        }

        public void Dispose()
        {
            _http.Dispose();
        }
    }

    public class WebRequestEventArgs : EventArgs
    {
        public WebRequestExecutor WebRequestExecutor { get; } = new WebRequestExecutor();
    }

    public class WebRequestExecutor
    {
        public System.Net.WebHeaderCollection RequestHeaders { get; } = new System.Net.WebHeaderCollection();
    }
}
