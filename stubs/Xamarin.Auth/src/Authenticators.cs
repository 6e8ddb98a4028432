// Stand-in for Xamarin.Auth's WebAuthenticator, OAuth1Authenticator and OAuth2Authenticator: the token requests AuthController calls.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
    /// <summary>
    /// Stands in for Xamarin.Auth's authenticators, and only the token exchange works here.
    /// RequestAccessTokenAsync builds the token request form, and PostFormAsync posts it and
    /// flattens the reply into a string dictionary. No browser or web view is shown, and no
    /// Completed or Error event is raised.
    /// </summary>
    public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

    /// <summary>
    /// Base of the authenticators; holds whether the system browser is used instead of a web view.
    /// </summary>
    public abstract class WebAuthenticator
    {
        public bool IsUsingNativeUI { get; protected set; }

        protected static async Task<IDictionary<string, string>> PostFormAsync(Uri url, IDictionary<string, string> form)
        {
            using (var client = new HttpClient())
            using (var content = new FormUrlEncodedContent(form))
            using (var response = await client.PostAsync(url, content).ConfigureAwait(false))
            {
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException(text, null, response.StatusCode);
                }
                // Token replies come as JSON (OAuth 2) or as a form (OAuth 1).
                if (text.TrimStart().StartsWith("{"))
                {
                    var values = new Dictionary<string, string>();
                    using (var json = System.Text.Json.JsonDocument.Parse(text))
                    {
                        foreach (var pair in json.RootElement.EnumerateObject())
                        {
                            values[pair.Name] = pair.Value.ToString();
                        }
                    }
                    return values;
                }
                return Utilities.WebEx.FormDecode(text);
            }
        }
    }

    public class OAuth1Authenticator : WebAuthenticator
    {
        readonly string consumerKey;
        readonly string consumerSecret;
        readonly Uri requestTokenUrl;
        readonly Uri authorizeUrl;
        readonly Uri accessTokenUrl;
        readonly Uri callbackUrl;

        /// <summary>
        /// getUsernameAsync is accepted but ignored, so no username lookup runs after the token
        /// exchange. Xamarin.Auth uses it to name the account.
        /// </summary>
        public OAuth1Authenticator(string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl,
            Uri accessTokenUrl, Uri callbackUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        {
            this.consumerKey = consumerKey;
            this.consumerSecret = consumerSecret;
            this.requestTokenUrl = requestTokenUrl;
            this.authorizeUrl = authorizeUrl;
            this.accessTokenUrl = accessTokenUrl;
            this.callbackUrl = callbackUrl;
            IsUsingNativeUI = isUsingNativeUI;
        }

        /// <summary>
        /// Exchanges the verifier from the redirect for the access token (PLAINTEXT signature).
        /// </summary>
        public Task<IDictionary<string, string>> RequestAccessTokenAsync(string verifier)
        {
            return PostFormAsync(accessTokenUrl, new Dictionary<string, string>
            {
                { "oauth_consumer_key", consumerKey },
                { "oauth_signature_method", "PLAINTEXT" },
                { "oauth_signature", Uri.EscapeDataString(consumerSecret ?? "") + "&" },
                { "oauth_timestamp", DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_version", "1.0" },
                { "oauth_verifier", verifier },
            });
        }
    }

    public class OAuth2Authenticator : WebAuthenticator
    {
        readonly string clientId;
        readonly string clientSecret;
        readonly string scope;
        readonly Uri authorizeUrl;
        readonly Uri redirectUrl;
        readonly Uri accessTokenUrl;

        /// <summary>
        /// getUsernameAsync is ignored here as well, and the scope and authorizeUrl are stored but
        /// never sent.
        /// </summary>
        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl,
            string clientSecret, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.scope = scope;
            this.authorizeUrl = authorizeUrl;
            this.redirectUrl = redirectUrl;
            this.accessTokenUrl = accessTokenUrl;
            IsUsingNativeUI = isUsingNativeUI;
        }

        /// <summary>
        /// Exchanges the authorization code from the redirect for the tokens.
        /// </summary>
        public Task<IDictionary<string, string>> RequestAccessTokenAsync(string code)
        {
            return PostFormAsync(accessTokenUrl, new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "redirect_uri", redirectUrl?.AbsoluteUri },
                { "client_id", clientId },
                { "client_secret", clientSecret },
            });
        }
    }
}
