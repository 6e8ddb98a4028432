// Test stand-in base for the cloud servers: HTTP on 127.0.0.1 that signs in like an OAuth 2 provider
// (authorize page, code and refresh grants) and hands every other request to the provider's routes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Subclasses supply the authorize and token paths and their own Route. The base class issues codes
/// and tokens and checks bearer tokens. Dispose closes the listener, which also ends the accept
/// loop.
/// </summary>
abstract class LoopbackServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    /// <summary>
    /// Codes issued by the authorize page that have not yet been exchanged. A code is removed on
    /// its first successful exchange, so it works only once.
    /// </summary>
    readonly ConcurrentDictionary<string, bool> codes = new ConcurrentDictionary<string, bool>();
    /// <summary>
    /// The shared counter behind NewId, so codes and tokens never repeat a number, for example
    /// "code-1" and then "access-2".
    /// </summary>
    int counter;

    /// <summary>Access tokens the routes accept as "Bearer" tokens.</summary>
    public ConcurrentDictionary<string, bool> AccessTokens { get; } = new ConcurrentDictionary<string, bool>();
    /// <summary>The refresh token the token route accepts; null accepts none.</summary>
    public string RefreshToken { get; set; } = "refresh-token";
    /// <summary>When set, the authorize page answers as if the user refused.</summary>
    public bool RefuseSignIn { get; set; }
    /// <summary>When set, the token route refuses every code.</summary>
    public bool RefuseCode { get; set; }
    /// <summary>
    /// Counts every authorization_code request, including refused ones.
    /// </summary>
    public int CodeExchanges { get; private set; }
    public int Refreshes { get; private set; }
    /// <summary>The form of the last code exchange.</summary>
    public Dictionary<string, string> LastTokenRequest { get; private set; }

    public string BaseAddress { get; }

    protected abstract string AuthorizePath { get; }
    protected abstract string TokenPath { get; }

    /// <summary>
    /// The listener is started before the loop task, so requests can be sent as soon as the
    /// constructor returns.
    /// </summary>
    protected LoopbackServer()
    {
        BaseAddress = "http://127.0.0.1:" + FreePort();
        listener.Prefixes.Add(BaseAddress + "/");
        listener.Start();
        Task.Run(Loop);
    }

    /// <summary>
    /// Binds port 0 to learn a free loopback port, then releases it for the caller to use.
    /// </summary>
    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// Interlocked.Increment gives concurrent handlers distinct ids.
    /// </summary>
    public string NewId(string prefix) => prefix + Interlocked.Increment(ref counter);

    /// <summary>
    /// Each request runs on its own task so one slow handler does not hold up accepting others.
    /// GetContextAsync throws once Dispose closes the listener, and that ends the loop.
    /// </summary>
    async Task Loop()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            _ = Task.Run(() => Handle(context));
        }
    }

    void Handle(HttpListenerContext context)
    {
        try
        {
            var request = context.Request;
            byte[] body;
            using (var ms = new MemoryStream())
            {
                // The whole body is read before dispatch, because the token route parses it as a
                // form and Route receives it as bytes.
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string path = request.Url.AbsolutePath;
            // The authorize and token paths need no bearer token. Every other path gets 401 unless
            // IsSignedIn accepts the token.
            if (path == AuthorizePath)
            {
                Authorize(context);
            }
            else if (path == TokenPath)
            {
                Token(context, ParseForm(Encoding.UTF8.GetString(body)));
            }
            else if (!IsSignedIn(request))
            {
                Send(context, 401, "application/json", "{\"error\":\"invalid_token\"}");
            }
            else
            {
                Route(context, request.HttpMethod, path, body);
            }
        }
        catch (Exception ex)
        {
            // A handler exception becomes a 500 carrying the exception text. If the response can
            // no longer be written, that failure is ignored.
            try { Send(context, 500, "text/plain", ex.ToString()); } catch (Exception) { }
        }
    }

    protected virtual bool IsSignedIn(HttpListenerRequest request)
    {
        var header = request.Headers["Authorization"];
        // "Bearer " is seven characters long, so "Bearer access-3" looks up "access-3".
        return header != null && header.StartsWith("Bearer ") && AccessTokens.ContainsKey(header.Substring(7));
    }

    /// <summary>
    /// Answers one request that is signed in with a known token.
    /// </summary>
    protected abstract void Route(HttpListenerContext context, string method, string path, byte[] body);

    void Authorize(HttpListenerContext context)
    {
        var query = context.Request.QueryString;
        // The state from the query is echoed back on both branches, so the client can tell which
        // attempt a redirect belongs to.
        string redirect = query["redirect_uri"];
        string location;
        if (RefuseSignIn)
        {
            // A refusal issues no code, so nothing can be exchanged later.
            location = redirect + "?error=access_denied&state=" + query["state"];
        }
        else
        {
            string code = NewId("code-");
            codes[code] = true;
            location = redirect + "?code=" + code + "&state=" + query["state"];
        }
        // Redirect sets the Location header with a redirect status, and Close sends the response.
        context.Response.Redirect(location);
        context.Response.Close();
    }

    void Token(HttpListenerContext context, Dictionary<string, string> form)
    {
        // A missing grant_type leaves grant null, which matches neither branch and ends in 400.
        form.TryGetValue("grant_type", out var grant);
        if (grant == "authorization_code")
        {
            CodeExchanges++;
            LastTokenRequest = form;
            // RefuseCode turns away even valid codes, but the attempt is still counted and its
            // form recorded. TryRemove lets each code succeed only once.
            if (!RefuseCode && form.TryGetValue("code", out var code) && codes.TryRemove(code, out _))
            {
                SendTokens(context);
                return;
            }
        }
        else if (grant == "refresh_token")
        {
            Refreshes++;
            // A null RefreshToken turns away every refresh. Otherwise the value must match
            // exactly.
            if (RefreshToken != null && form.TryGetValue("refresh_token", out var refresh) && refresh == RefreshToken)
            {
                SendTokens(context);
                return;
            }
        }
        Send(context, 400, "application/json", "{\"error\":\"invalid_grant\"}");
    }

    void SendTokens(HttpListenerContext context)
    {
        // Every success issues a new access token and records it, so later routes accept it. The
        // refresh token returned is always the same configured value.
        string token = NewId("access-");
        AccessTokens[token] = true;
        Send(context, 200, "application/json",
            "{\"access_token\":\"" + token + "\",\"token_type\":\"bearer\",\"refresh_token\":\"" + RefreshToken + "\"}");
    }

    /// <summary>
    /// Splits on '&amp;' and on the first '=' only, then URL-decodes both sides. For example
    /// "a=1&amp;b=x%20y&amp;c" gives a=1, b="x y" and c="", and a repeated key keeps its last
    /// value.
    /// </summary>
    public static Dictionary<string, string> ParseForm(string text)
    {
        var form = new Dictionary<string, string>();
        foreach (var part in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var pair = part.Split('=', 2);
            form[WebUtility.UrlDecode(pair[0])] = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : "";
        }
        return form;
    }

    protected static void Send(HttpListenerContext context, int status, string contentType, string text)
    {
        Send(context, status, contentType, Encoding.UTF8.GetBytes(text));
    }

    protected static void Send(HttpListenerContext context, int status, string contentType, byte[] data)
    {
        var response = context.Response;
        response.StatusCode = status;
        response.ContentType = contentType;
        // The length is set before writing, so the body is sent with a fixed Content-Length.
        response.ContentLength64 = data.Length;
        response.OutputStream.Write(data, 0, data.Length);
        response.Close();
    }

    public void Dispose()
    {
        listener.Close();
    }
}
