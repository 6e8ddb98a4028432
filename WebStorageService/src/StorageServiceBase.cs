/*
 * Shared base for storage services that call a REST API with OAuth bearer tokens. Get, Post, Put
 * and Delete helpers all pass through TrySend. TrySend gets a client from ProxyClient, sends the
 * request, and on a 401 refreshes the token and sends once more. It then turns error statuses and
 * network failures into a ServiceException with a ResultCode. InitializeAsync first checks a
 * stored token through GetUserInfo, and otherwise runs an interactive OAuth2 sign-in; it reports
 * back through a callback. The accessToken field is shared state: refresh and sign-in write it,
 * and every request reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Diagnostics;
using System.Net;

namespace WebStorageService
{
    internal abstract class StorageServiceBase
    {
        /// <summary>
        /// This is the number of send attempts, not extra retries. With 2, a request is sent once,
        /// plus at most once more after a successful token refresh.
        /// </summary>
        private const int RetryNum = 2;
        /// <summary>
        /// Both tokens start from the service info. Sign-in replaces both; a refresh replaces only
        /// accessToken.
        /// </summary>
        protected string refreshToken;
        protected string accessToken;
        protected ProxySettings proxySettings;
        protected IWebProxy webProxy;
        protected WebStorageServiceInfo webStorageInfo;
        protected AuthController.AuthStateController authController;
        protected string redirectHtml;
        protected string ngRedirectHtml;
        protected string cancelRedirectHtml;
        /// <summary>
        /// When set, this decides the ResultCode for a 404. When null, a 404 maps to
        /// ServerError_AlreadyHasItem.
        /// </summary>
        public Func<ResultCode> HttpNotFound404ResponseHandler { get; set; }

        /// <summary>
        /// Raised only after a refresh returns an access_token. The event carries the new token.
        /// </summary>
        public event EventHandler<AccessTokenRenewedEventArgs> AccessTokenRenewed;

        /// <summary>
        /// This constructor takes proxy settings. When both kinds of proxy are somehow present,
        /// ProxyClient prefers the settings.
        /// </summary>
        public StorageServiceBase(WebStorageServiceInfo info, ProxySettings proxySettings = null)
        {
            webStorageInfo = info;
            accessToken = info.AccessToken;
            refreshToken = info.RefreshToken;
            this.proxySettings = proxySettings;
        }

        /// <summary>
        /// This constructor takes a ready-made proxy. ProxyClient uses it only when no
        /// ProxySettings were given.
        /// </summary>
        public StorageServiceBase(WebStorageServiceInfo info, IWebProxy webProxy)
        {
            webStorageInfo = info;
            accessToken = info.AccessToken;
            refreshToken = info.RefreshToken;
            this.webProxy = webProxy;
        }

        /// <summary>
        /// Each call returns a new HttpClient over one of two static handlers. Passing false for
        /// disposeHandler means disposing the client leaves the shared handler usable. An
        /// HttpClientHandler cannot be reconfigured after it has sent a request. So the proxy
        /// handler is configured only once per process, by whichever instance gets here first, and
        /// later instances reuse that proxy.
        /// </summary>
        protected HttpClient ProxyClient()
        {
            HttpClient result;
            if (proxySettings != null)
            {
                if (!isHandlerWithProxyUsed)
                {
                    handlerWithProxy.Proxy = ProxySettings.CreateWebProxy(proxySettings);
                    handlerWithProxy.UseProxy = true;
                    isHandlerWithProxyUsed = true;
                }

                result = new HttpClient(handlerWithProxy, false);
            }
            else if (webProxy != null)
            {
                if (!isHandlerWithProxyUsed)
                {
                    handlerWithProxy.Proxy = webProxy;
                    handlerWithProxy.UseProxy = true;
                    isHandlerWithProxyUsed = true;
                }

                result = new HttpClient(handlerWithProxy, false);
            }
            else
            {
                result = new HttpClient(handlerWithoutProxy, false);
            }

            // 8000 seconds is about 2.2 hours. This per-client limit covers every request made
            // through it, including large transfers.
            result.Timeout = TimeSpan.FromSeconds(8000);

            return result;
        }

        /// <summary>
        /// These handlers are static, so all instances of every derived service share their
        /// connections. isHandlerWithProxyUsed is shared across instances for the same reason.
        /// </summary>
        static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();
        static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();
        static bool isHandlerWithProxyUsed = false;

        protected abstract string ACCESS_TOKEN_URL { get; }

        protected abstract string AUTHORIZE_URL { get; }

        /// <summary>
        /// Posts a refresh_token grant form to ACCESS_TOKEN_URL. Only the JSON body decides the
        /// outcome; the HTTP status is not checked. On success, the new access token is stored
        /// before the event fires, so handlers and later requests see it. A body without
        /// access_token returns false, which ends the retry loop in TrySend.
        /// </summary>
        protected async Task<bool> RefreshAccessToken(CancellationToken cancellationToken)
        {
            var parameters = new Dictionary<string, string>()
            {
                {"refresh_token", refreshToken},
                {"client_secret", webStorageInfo.ClientSecret},
                {"client_id", webStorageInfo.ClientId},
                {"grant_type", "refresh_token"},
            };

            using (var content = new FormUrlEncodedContent(parameters))
            {
                using (var client = ProxyClient())
                {
                    using (var response = await client.PostAsync(ACCESS_TOKEN_URL, content))
                    {
                        var values = JsonDecode(await response.Content.ReadAsStringAsync());

                        if (!values.ContainsKey("access_token"))
                        {
                            return false;
                        }

                        accessToken = values["access_token"];
                        AccessTokenRenewed?.Invoke(this, new AccessTokenRenewedEventArgs(accessToken));

                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Parses a flat JSON object into string keys and values.
        /// </summary>
        protected static Dictionary<string, string> JsonDecode(string encodedString)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(encodedString);
        }

        /// <summary>
        /// パスを示すStreamからファイルデータを取得
        /// </summary>
        protected static byte[] LoadFile(Stream stream)
        {
            // Reads the whole stream into memory. The input stream is disposed only when the copy
            // succeeds. Out-of-memory and I/O failures are both reported as
            // Error_FileSizeTooLarge; any other failure becomes Error_Internal.
            try
            {
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                byte[] contents = ms.ToArray();
                ms.Dispose();
                stream.Dispose();
                return contents;
            }
            catch (OutOfMemoryException ex)
            {
                throw new ServiceException(ResultCode.Error_FileSizeTooLarge, ex.ToString());
            }
            catch (IOException ex)
            {
                throw new ServiceException(ResultCode.Error_FileSizeTooLarge, ex.ToString());
            }
            catch (Exception ex)
            {
                throw new ServiceException(ResultCode.Error_Internal, ex.ToString());
            }
        }

        #region HttpClient Helper

        /// <summary>
        /// Used only to set up the sign-in HTTP client in InitializeAsync. Regular requests in
        /// TrySend send a Bearer header built from accessToken instead.
        /// </summary>
        protected abstract System.Net.Http.Headers.AuthenticationHeaderValue GetAuthenticationHeader();

        /// <summary>
        /// The body is read fully before the response is disposed. Status errors have already
        /// thrown inside TrySend.
        /// </summary>
        protected async Task<string> ReadAsStringAsync(string uri, CancellationToken cancellationToken)
        {
            using (var response = await GetAsync(uri, cancellationToken).ConfigureAwait(false))
            {
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// The body is copied out before the response is disposed, so the stream stays readable.
        /// </summary>
        protected async Task<Stream> ReadAsStreamAsync(string uri, CancellationToken cancellationToken)
        {
            using (var response = await GetAsync(uri, cancellationToken).ConfigureAwait(false))
            {
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync());
            }
        }

        /// <summary>
        /// Routes plain GETs through TrySend, so they get the same token refresh, retry and status
        /// mapping as other verbs.
        /// </summary>
        async Task<HttpResponseMessage> GetAsync(string uri, CancellationToken cancellationToken)
        {
            return await TrySend(cancellationToken, async (client) => {
                return await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Content comes from a factory because each attempt disposes its content after sending,
        /// and a retry needs a fresh body. Extra headers go onto the DefaultRequestHeaders of that
        /// attempt's new client, so they are added again on a retry. The returned response is not
        /// disposed here; the caller owns it.
        /// </summary>
        protected async Task<HttpResponseMessage> PostAsync(string uri, Func<HttpContent> httpContentGetter, CancellationToken cancellationToken,
            Dictionary<string, string> header = null)
        {
            return await TrySend(cancellationToken, async (client) => {
                // http header の作成
                if (header != null)
                {
                    foreach (var key in header.Keys)
                    {
                        var value = header[key];
                        client.DefaultRequestHeaders.Add(key, value);
                    }
                }

                var content = httpContentGetter?.Invoke();

                var response = await client.PostAsync(uri, content, cancellationToken).ConfigureAwait(false);

                content?.Dispose();

                return response;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Extra headers and retry behave as in PostAsync. The returned response is left for the
        /// caller to dispose.
        /// </summary>
        protected async Task<HttpResponseMessage> DeleteAsync(string uri, Func<HttpContent> httpContentGetter, CancellationToken cancellationToken,
            Dictionary<string, string> header = null)
        {
            return await TrySend(cancellationToken, async (client) => {
                // http header の作成
                if (header != null)
                {
                    foreach (var key in header.Keys)
                    {
                        var value = header[key];
                        client.DefaultRequestHeaders.Add(key, value);
                    }
                }

                var content = httpContentGetter?.Invoke();

                var response = await client.DeleteAsync(uri, cancellationToken).ConfigureAwait(false);

                content?.Dispose();

                return response;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Works like PostAsync but sends PUT. Each attempt gets new content from the factory, and
        /// the caller disposes the response.
        /// </summary>
        protected async Task<HttpResponseMessage> PutAsync(string uri, Func<HttpContent> httpContentGetter, CancellationToken cancellationToken,
            Dictionary<string, string> header = null)
        {
            return await TrySend(cancellationToken, async (client) => {
                // http header の作成
                if (header != null)
                {
                    foreach (var key in header.Keys)
                    {
                        var value = header[key];
                        client.DefaultRequestHeaders.Add(key, value);
                    }
                }

                var content = httpContentGetter?.Invoke();

                var response = await client.PutAsync(uri, content, cancellationToken).ConfigureAwait(false);

                content?.Dispose();

                return response;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Example: a 401 followed by a successful refresh disposes that response and sends again;
        /// the new client carries the new token. A 401 whose refresh fails stops the loop, and the
        /// 401 is later mapped to Error_AuthenticationError. Only WebException and
        /// HttpRequestException are wrapped here. A TaskCanceledException from cancellation or
        /// timeout passes through, and Result maps it to Cancel.
        /// </summary>
        async Task<HttpResponseMessage> TrySend(CancellationToken cancellationToken, Func<HttpClient, Task<HttpResponseMessage>> sendFunc)
        {
            HttpResponseMessage result = null;

            try
            {
                for (int i = 0; i < RetryNum; i++)
                {
                    using (var client = ProxyClient())
                    {
                        // The header is read from accessToken on every attempt. That is how a
                        // retry picks up the token that RetryHelper just refreshed.
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                        result = await sendFunc.Invoke(client).ConfigureAwait(false);

                        // A failed refresh here can throw HttpRequestException. Because it is
                        // inside the try block, it is also converted into a connection error.
                        if (await RetryHelper(result, cancellationToken))
                        {
                            result.Dispose();
                            continue;
                        }
                        break;
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreateServiceException(ex);
            }
            catch (HttpRequestException ex)
            {
                throw CreateServiceException(ex);
            }

            // The space check must run first. It gives 507 and certain 409 and 403 responses the
            // insufficient-space code, which the generic mapper would otherwise turn into
            // Error_Internal.
            await ThrowExceptionIfInsufficientSpace(result);
            ThrowExceptionIfErrorStatusCode(result);
            return result;
        }

        /// <summary>
        /// A null response means nothing was sent and counts as internal. For a non-success status,
        /// the response is disposed before throwing, so callers never receive it. Example: 503
        /// gives Error_ServerError, and 400 is treated as an authentication error like 401.
        /// </summary>
        void ThrowExceptionIfErrorStatusCode(HttpResponseMessage response)
        {
            if (response == null)
            {
                throw new ServiceException(ResultCode.Error_Internal);
            }
            else if (response.IsSuccessStatusCode)
            {
                return;
            }

            var resultCode = ResultCode.Error_Internal;
            switch (response.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.BadRequest:
                    resultCode = ResultCode.Error_AuthenticationError;
                    break;
                case HttpStatusCode.InternalServerError:
                case HttpStatusCode.NotImplemented:
                case HttpStatusCode.BadGateway:
                case HttpStatusCode.ServiceUnavailable:
                case HttpStatusCode.GatewayTimeout:
                case HttpStatusCode.HttpVersionNotSupported:
                    resultCode = ResultCode.Error_ServerError;
                    break;
                case HttpStatusCode.UseProxy:
                    resultCode = ResultCode.Error_UseProxy;
                    break;
                case HttpStatusCode.ProxyAuthenticationRequired:
                    resultCode = ResultCode.Error_ProxyAuthenticationRequired;
                    break;
                case HttpStatusCode.NotFound:
                    resultCode = HttpNotFound404ResponseHandler?.Invoke() ?? ResultCode.ServerError_AlreadyHasItem;
                    break;
                case HttpStatusCode.RequestEntityTooLarge:
                    resultCode = ResultCode.Error_FileSizeTooLarge;
                    break;
                default:
                    resultCode = ResultCode.Error_Internal;
                    break;
            }

            response.Dispose();

            throw new ServiceException(resultCode);
        }

        /// <summary>
        /// A status that is not 507 needs its body read to decide. If the body cannot be read or is
        /// null, the method returns quietly and leaves the response to
        /// ThrowExceptionIfErrorStatusCode. A 409 containing "insufficient_space", or a 403
        /// containing "userRateLimitExceeded", also throws Error_ServerErrorInsufficientSpace.
        /// </summary>
        static async Task ThrowExceptionIfInsufficientSpace(HttpResponseMessage response)
        {
            if (response == null)
            {
                throw new ServiceException(ResultCode.Error_Internal);
            }
            else if (response.IsSuccessStatusCode)
            {
                return;
            }

            if (response.StatusCode == (HttpStatusCode)507)
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }

            string content = null;
            try
            {
                content = await response
                    .Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
                return;
            }

            if (content == null)
            {
                return;
            }

            if (response.StatusCode == HttpStatusCode.Conflict
                && content.Contains("insufficient_space"))
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }

            if (response.StatusCode == HttpStatusCode.Forbidden
                && content.Contains("userRateLimitExceeded"))
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }
        }

        static ServiceException CreateServiceException(WebException webException)
        {
            return new ServiceException(ResultCode.Error_CannotConnect);
        }

        /// <summary>
        /// Searches the whole inner-exception chain for a socket error. A socket timeout anywhere
        /// in the chain gives Error_ProxyAuthenticationRequired; everything else gives
        /// Error_CannotConnect.
        /// </summary>
        static ServiceException CreateServiceException(HttpRequestException httpRequestException)
        {
            var resultCode = ResultCode.Error_CannotConnect;

            var socketException = GetInnerExceptionRecursively<System.Net.Sockets.SocketException>(httpRequestException);
            if (socketException != null
                && socketException.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
            {
                resultCode = ResultCode.Error_ProxyAuthenticationRequired;
            }

            return new ServiceException(resultCode);
        }

        /// <summary>
        /// Starts with the given exception itself and follows InnerException. It returns the first
        /// match, or null when the chain ends without one.
        /// </summary>
        static TException GetInnerExceptionRecursively<TException>(Exception exception) where TException : Exception
        {
            for (var innerException = exception; innerException != null; innerException = innerException.InnerException) {
                if (innerException is TException)
                return innerException as TException;
            }
            return default(TException);
        }

        /// <summary>
        /// Only 401 triggers a retry, and only when the token refresh succeeds. Every other status
        /// returns false and keeps the response.
        /// </summary>
        async Task<bool> RetryHelper(HttpResponseMessage message, CancellationToken cancellationToken)
        {
            bool isRetry = false;
            switch (message.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    isRetry = await RefreshAccessToken(cancellationToken);
                    break;
            }
            return isRetry;
        }

        #endregion

        #region Authenticate

        /// <summary>
        /// OAuth states missing from this table fall back to Error_Internal in ConvertToResultCode.
        /// </summary>
        readonly static Dictionary<AuthController.OAuthState, ResultCode> OAuthStateToResultCodeDic = new Dictionary<AuthController.OAuthState, ResultCode>()
        {
            { AuthController.OAuthState.Success, ResultCode.Success },
            { AuthController.OAuthState.Failed, ResultCode.Error },
            { AuthController.OAuthState.Cancel_AuthenticationCancel, ResultCode.Cancel_AuthenticationCancel },
            { AuthController.OAuthState.Failed_CannotGetAccessToken, ResultCode.Error_CannotGetAccessToken },
            { AuthController.OAuthState.Failed_CannotListenRedirect, ResultCode.Error_CannotListenRedirect },
            { AuthController.OAuthState.Failed_Internal, ResultCode.Error_Internal },
            { AuthController.OAuthState.Failed_InvalidRedirect, ResultCode.Error_InvalidRedirect },
            { AuthController.OAuthState.Failed_NotOAuth2, ResultCode.Error_NotOAuth2 },
            { AuthController.OAuthState.Failed_TimeoutHttpRequest, ResultCode.Error_TimeoutHttpRequest },
            { AuthController.OAuthState.Failed_TimeoutRedirect, ResultCode.Error_TimeoutRedirect },
            { AuthController.OAuthState.Failed_AuthenticationError, ResultCode.Error_AuthenticationError },
            { AuthController.OAuthState.Failed_ServerError, ResultCode.Error_ServerError },
            { AuthController.OAuthState.Failed_UseProxy, ResultCode.Error_UseProxy },
            { AuthController.OAuthState.Failed_ProxyAuthenticationRequired, ResultCode.Error_ProxyAuthenticationRequired },
        };

        /// <summary>
        /// Runs on a worker thread and is not awaited. It does nothing if no sign-in has created a
        /// controller yet.
        /// </summary>
        protected void CancelAuthorize()
        {
            Task.Run(() => 
            {
                this.authController?.CancelAutorize();
            });
        }

        /// <summary>
        /// These three pages are copied onto the controller only when non-null. Leaving one unset
        /// keeps the controller's own page.
        /// </summary>
        protected void SetRedirectHtml(string html)
        {
            redirectHtml = html;
        }

        protected void SetNGRedirectHtml(string html)
        {
            ngRedirectHtml = html;
        }

        protected void SetCancelRedirectHtml(string html)
        {
            cancelRedirectHtml = html;
        }

        /// <summary>
        /// Argument checks throw synchronously. Everything after them runs on a pool thread, so the
        /// method returns before any result, and the callback runs on that background thread. On a
        /// successful sign-in, the new tokens are stored in this instance before the callback runs.
        /// </summary>
        protected void InitializeAsync(
            IWebStorageService service,
            string scope,
            object ui, 
            Action<Result<TokenInfo>> initializeCallback)
        {            
            if (ui == null || initializeCallback == null)
            {
                throw new ArgumentNullException();
            }

            // データの存在確認をして結果を返す
            Task.Run(() =>
            {
                try
                {
                    using (var cancelTokenSource = new CancellationTokenSource())
                    {
                        // An empty stored token skips the check and goes straight to interactive
                        // sign-in.
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            try
                            {
                                // A GetUserInfo call contacts the server, so it proves the stored
                                // token works. Any failure falls through to a full sign-in.
                                var userRes = service.GetUserInfo(cancelTokenSource.Token).Result;
                                // A non-success code, like an exception, falls through to a full
                                // sign-in. Only Success reports the stored token pair.
                                if (userRes.ResultCode == ResultCode.Success)
                                {
                                    var TokenInfo = new TokenInfo()
                                    {
                                        AccessToken = this.accessToken,
                                        RefreshToken = this.refreshToken,
                                    };

                                    initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, TokenInfo));
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        var authorizationInfo = new AuthController.OAuth2AuthorizationInfo();
                        authorizationInfo.ClientID = webStorageInfo.ClientId;
                        authorizationInfo.ClientSecret = webStorageInfo.ClientSecret;
                        authorizationInfo.Scope = scope;

                        // An empty token URL becomes null. AUTHORIZE_URL and RedirectURL must be
                        // absolute URIs, or Uri throws, and the outer catch reports the failure
                        // through Result's exception constructor.
                        authorizationInfo.AccessTokenUrl = !string.IsNullOrEmpty(ACCESS_TOKEN_URL) ? new Uri(ACCESS_TOKEN_URL) : null;
                        authorizationInfo.AuthorizeUrl = new Uri(AUTHORIZE_URL);
                        authorizationInfo.RedirectUrl = new Uri(webStorageInfo.RedirectURL);

                        authorizationInfo.DontUseWebView = DontUseWebView;

                        // Each sign-in replaces the controller that CancelAuthorize targets.
                        this.authController = new AuthController.AuthStateController();

                        // This client is handed to the controller and is not disposed here. It
                        // uses the same shared proxy handler as regular requests.
                        var client = this.ProxyClient();
                        var header = GetAuthenticationHeader();
                        if (header != null)
                        {
                            client.DefaultRequestHeaders.Authorization = header;
                        }
                        this.authController.HttpClient = client;

                        if (redirectHtml != null)
                        {
                            authController.RedirectHtml = redirectHtml;
                        }

                        if (ngRedirectHtml != null)
                        {
                            authController.NGRedirectHtml = ngRedirectHtml;
                        }

                        if (cancelRedirectHtml != null)
                        {
                            authController.CancelRedirectHtml = cancelRedirectHtml;
                        }

                        // The handler is attached before StartAuthorize so that a completion
                        // during that call is not missed. A failure state goes through
                        // ConvertToResultCode.
                        this.authController.AuthorizeCompleted += (s, e) =>
                        {
                            switch (e.State)
                            {
                                case AuthController.OAuthState.Success:
                                    {
                                        var tokenInfo = TokenInfo.
                                            CreateTokenInfo(AuthController.OAuthVersion.OAuth2, e.TokenInfo);
                                        this.accessToken = tokenInfo.AccessToken;
                                        this.refreshToken = tokenInfo.RefreshToken;
                                        initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, tokenInfo));
                                        break;
                                    }
                                default:
                                    {
                                        initializeCallback?.Invoke(
                                            new Result<TokenInfo>(ConvertToResultCode(e.State)));
                                        break;
                                    }
                            }

                            return;
                        };
                        this.authController.StartAuthorize(ui, authorizationInfo, "");
                    }
                }
                catch (Exception ex)
                {
                    initializeCallback?.Invoke(new Result<TokenInfo>(ex));
                }

                return;
            });
        }

        #endregion

        /// <summary>
        /// Only a Success code launches the URL through the shell. The original code and exception
        /// are passed back, with the boolean set to true only on success.
        /// </summary>
        internal async Task<Result<bool>> OpenFolderPage(IWebStorageFolder folder)
        {
            var urlResult = await GetFolderPageUrl(folder).ConfigureAwait(false);
            var isSuccess = urlResult.ResultCode == ResultCode.Success;

            if (isSuccess)
            {
                Process.Start(new ProcessStartInfo(urlResult.ResultObj) { UseShellExecute = true }); // URLが有効でない場合、例外がthrowされる可能性あり
            }

            return new Result<bool>(urlResult.ResultCode, isSuccess, urlResult.Ex);
        }

        protected abstract Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder);

        /// <summary>
        /// Any state missing from the table becomes Error_Internal instead of throwing.
        /// </summary>
        public static ResultCode ConvertToResultCode(AuthController.OAuthState state)
        {
            ResultCode code;
            if (!OAuthStateToResultCodeDic.TryGetValue(state, out code))
            {
                code = ResultCode.Error_Internal;
            }
            return code;
        }

        /// <summary>
        /// Copied into the authorization info on each sign-in.
        /// </summary>
        protected abstract bool DontUseWebView { get; }

        #region Json Utilities

        /// <summary>
        /// Serializes with DataContractJsonSerializer and returns the bytes decoded as UTF-8 text.
        /// </summary>
        protected static string SerializeObject<T>(T obj) where T : class
        {
            using (var ms = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(ms, obj);
                byte[] postbuf = ms.ToArray();

                return Encoding.UTF8.GetString(postbuf, 0, postbuf.Length);
            }
        }

        /// <summary>
        /// Malformed JSON throws from ReadObject. The "as" cast returns null when the result is not
        /// a T.
        /// </summary>
        protected static T DeserializeObject<T>(string jsonStr) where T : class
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                return (new DataContractJsonSerializer(typeof(T))).ReadObject(ms) as T;
            }
        }

        #endregion
    }
}
