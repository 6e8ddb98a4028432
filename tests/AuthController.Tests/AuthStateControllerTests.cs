using System;
using System.Net.Http;
using System.Threading.Tasks;
using AuthController;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AuthStateControllerTests
{
    /// <summary>Stand-in sign-in server: only the OAuth 2 authorize page and token route.</summary>
    sealed class OAuthServer : LoopbackServer
    {
        protected override string AuthorizePath => "/authorize";
        protected override string TokenPath => "/token";
        /// <summary>
        /// Any request the base class hands to Route gets an empty 404.
        /// </summary>
        protected override void Route(System.Net.HttpListenerContext context, string method, string path, byte[] body) => Send(context, 404, "text/plain", "");
    }

    /// <summary>
    /// Each call asks FreePort for the redirect's port, so two sign-ins in one test use separate
    /// callback addresses.
    /// </summary>
    static OAuth2AuthorizationInfo Info(LoopbackServer server) => new OAuth2AuthorizationInfo
    {
        ClientID = "client-1",
        ClientSecret = "secret-1",
        Scope = "files.read files.write",
        AuthorizeUrl = new Uri(server.BaseAddress + "/authorize"),
        AccessTokenUrl = new Uri(server.BaseAddress + "/token"),
        RedirectUrl = new Uri("http://127.0.0.1:" + LoopbackServer.FreePort() + "/callback/"),
    };

    /// <summary>
    /// Starts the sign-in; the test then plays the browser on the URL the program opened.
    /// </summary>
    static async Task<AuthorizeCompletedEventArgs> SignIn(AuthorizationInfo info, Func<Uri, HttpClient, Task> browse, AuthStateController controller = null)
    {
        // Continuations run asynchronously, so the awaiting test does not resume inline on the
        // thread that raises AuthorizeCompleted.
        var done = new TaskCompletionSource<AuthorizeCompletedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
        controller ??= new AuthStateController { HttpClient = new HttpClient() };
        // On a reused controller, the handlers of earlier calls stay subscribed. TrySetResult on
        // their already completed sources returns false instead of throwing.
        controller.AuthorizeCompleted += (s, e) => done.TrySetResult(e);
        // The fake browser is made before StartAuthorize, so PATH already finds its xdg-open when
        // the program opens the authorize URL.
        using (var browser = new FakeBrowser())
        using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) })
        {
            controller.StartAuthorize(new object(), info);
            // When the controller completes at once, as with OAuth 1 info, no URL is opened, and
            // NextUrlAsync would time out after 10 seconds.
            if (!done.Task.IsCompleted)
            {
                await browse(await browser.NextUrlAsync(TimeSpan.FromSeconds(10)), http);
            }
            return await done.Task.WaitAsync(TimeSpan.FromSeconds(20));
        }
    }

    [Fact]
    public async Task SignIn_ExchangesTheRedirectedCodeForTokens()
    {
        using (var server = new OAuthServer())
        {
            var info = Info(server);
            Uri opened = null;
            var result = await SignIn(info, async (url, http) => { opened = url; await http.GetAsync(url); });

            Assert.Equal(OAuthState.Success, result.State);
            Assert.True(server.AccessTokens.ContainsKey(result.TokenInfo["access_token"]));
            Assert.Equal(server.RefreshToken, result.TokenInfo["refresh_token"]);
            // The opened URL must begin with response_type=code, the authorization code grant.
            Assert.StartsWith(info.AuthorizeUrl.AbsoluteUri + "?response_type=code", opened.AbsoluteUri);
            Assert.Equal("client-1", server.LastTokenRequest["client_id"]);
            Assert.Equal("secret-1", server.LastTokenRequest["client_secret"]);
            Assert.Equal(info.RedirectUrl.AbsoluteUri, server.LastTokenRequest["redirect_uri"]);
        }
    }

    [Fact]
    public async Task SignIn_TwiceWithTheSameControllerAndClient()
    {
        using (var server = new OAuthServer())
        {
            var controller = new AuthStateController { HttpClient = new HttpClient() };
            await SignIn(Info(server), async (url, http) => await http.GetAsync(url), controller);
            // The second sign-in reuses both the controller and its HttpClient, and must still
            // succeed.
            var second = await SignIn(Info(server), async (url, http) => await http.GetAsync(url), controller);
            Assert.Equal(OAuthState.Success, second.State);
        }
    }

    [Fact]
    public async Task SignIn_IgnoresARedirectOfAnotherAttemptAndGoesOn()
    {
        using (var server = new OAuthServer())
        {
            var info = Info(server);
            var result = await SignIn(info, async (url, http) =>
            {
                // A redirect carrying another state must still be answered with success and must
                // not end the sign-in. A CodeExchanges count of 1 shows its code was never
                // exchanged.
                var stray = await http.GetAsync(info.RedirectUrl.AbsoluteUri + "?code=old&state=other");
                Assert.True(stray.IsSuccessStatusCode);
                await http.GetAsync(url);
            });

            Assert.Equal(OAuthState.Success, result.State);
            Assert.Equal(1, server.CodeExchanges);
        }
    }

    [Fact]
    public async Task SignIn_ReportsRefusalsAndUnsupportedVersions()
    {
        using (var server = new OAuthServer())
        {
            // A refused sign-in means no code is exchanged and maps to
            // Cancel_AuthenticationCancel. A refused code maps to Failed_AuthenticationError with
            // empty token info.
            server.RefuseSignIn = true;
            var refused = await SignIn(Info(server), async (url, http) => await http.GetAsync(url));
            Assert.Equal(OAuthState.Cancel_AuthenticationCancel, refused.State);
            Assert.Equal(0, server.CodeExchanges);

            server.RefuseSignIn = false;
            server.RefuseCode = true;
            var codeRefused = await SignIn(Info(server), async (url, http) => await http.GetAsync(url));
            Assert.Equal(OAuthState.Failed_AuthenticationError, codeRefused.State);
            Assert.Empty(codeRefused.TokenInfo);

            var oauth1 = await SignIn(new OAuth1AuthorizationInfo { ConsumerKey = "key" }, (url, http) => Task.CompletedTask);
            Assert.Equal(OAuthState.Failed_NotOAuth2, oauth1.State);
        }
    }
}
