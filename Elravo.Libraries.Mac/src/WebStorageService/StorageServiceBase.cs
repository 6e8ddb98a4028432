/*
 * Provides the shared HTTP and OAuth plumbing for web storage services. Subclasses supply the
 * endpoint URLs, the authentication header and the folder page lookup, and they call the protected
 * helpers to send requests. Every GET, POST and PUT goes through TrySend. TrySend builds a fresh
 * HttpClient for each attempt, adds a Bearer header from the shared accessToken field, and after a
 * 401 refreshes the token and tries once more. The surviving response is checked first for
 * insufficient-space cases, then for error status codes, and each of these becomes a
 * ServiceException carrying a ResultCode. InitializeAsync first tries the stored token through the
 * service's GetRoot, then falls back to an interactive OAuth flow, and reports the outcome through
 * a callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AppKit;
using Foundation;
using Newtonsoft.Json;

namespace WebStorageService
{
    internal abstract class StorageServiceBase
    {
        /// <summary>
        /// 再試行回数
        /// </summary>
        private const int RetryNum = 2;

        #region Member
        /// <summary>
        /// Sent as the refresh_token form field by RefreshAccessToken. It is replaced only when
        /// interactive authorization in InitializeAsync succeeds.
        /// </summary>
        protected string refreshToken;
        /// <summary>
        /// Sent as the Bearer token on every TrySend attempt. It is replaced by RefreshAccessToken
        /// and by a successful interactive authorization, and the new value is never written back
        /// to webStorageInfo.
        /// </summary>
        protected string accessToken;

        /// <summary>
        /// Takes precedence over webProxy in ProxyClient. Only the first constructor sets it.
        /// </summary>
        protected ProxySettings proxySettings;
        /// <summary>
        /// Used by ProxyClient only when proxySettings is null. Only the second constructor sets
        /// it.
        /// </summary>
        protected IWebProxy webProxy;

        /// <summary>
        /// Supplies the client id, secret and redirect URL used for token refresh and
        /// authorization. It must not be null, since both constructors read its tokens immediately.
        /// </summary>
        protected WebStorageServiceInfo webStorageInfo;

        /// <summary>
        /// OAuthを実行するController
        /// </summary>
        protected AuthController.AuthStateController authController;
        /// <summary>
        /// OAuthリダイレクト時に返すHTML
        /// </summary>
        protected string redirectHtml;
        /// <summary>
        /// OAuthリダイレクト時に返すHTML(NGバージョン)
        /// </summary>
        protected string ngRedirectHtml;
        /// <summary>
        /// OAuthリダイレクト時に返すHTML(キャンセルバージョン)
        /// </summary>
        protected string cancelRedirectHtml;
        #endregion

        /// <summary>
        /// AccessTokenが更新された
        /// </summary>
        public event EventHandler<AccessTokenRenewedEventArgs> AccessTokenRenewed;

        /// <summary>
        ///  初期化処理が行われた後に使用できる
        /// </summary>
        /// <param name="info">サービスで使用する情報</param>
        /// <param name="proxySettings">プロキシ設定</param>
        /// <remarks>インスタンスの作成時初期化処理は行われない</remarks>
        public StorageServiceBase(WebStorageServiceInfo info, ProxySettings proxySettings = null)
        {
            // Both tokens are copied out of info, so the fields can change later without affecting
            // info.
            this.webStorageInfo = info;
            this.accessToken = info.AccessToken;
            this.refreshToken = info.RefreshToken;
            this.proxySettings = proxySettings;
        }

        /// <summary>
        ///  初期化処理が行われた後に使用できる
        /// </summary>
        /// <param name="info">サービスで使用する情報</param>
        /// <param name="webProxy">Webプロキシ</param>
        /// <remarks>インスタンスの作成時初期化処理は行われない</remarks>

        public StorageServiceBase(WebStorageServiceInfo info, IWebProxy webProxy)
        {
            // Keeps a ready-made IWebProxy and leaves proxySettings null, so ProxyClient falls
            // through to webProxy.
            this.webStorageInfo = info;
            this.accessToken = info.AccessToken;
            this.refreshToken = info.RefreshToken;
            this.webProxy = webProxy;
        }

        /// <summary>
        /// HttpClientの作成
        /// </summary>
        /// <returns>HttpClient</returns>
        protected HttpClient ProxyClient()
        {
            // The handler is chosen in this order: a proxy built from proxySettings, then
            // webProxy, otherwise NSUrlSessionHandler with no explicit proxy. Each call returns a
            // new client, which the caller owns.
            HttpClient client = null;
            if (proxySettings != null)
            {
                client = new HttpClient(new HttpClientHandler()
                {
                    Proxy = ProxySettings.CreateWebProxy(proxySettings),
                    UseProxy = true,
                });
            }
            else if (webProxy != null)
            {
                client = new HttpClient(new HttpClientHandler()
                {
                    Proxy = webProxy,
                    UseProxy = true,
                });
            }
            else
            {
                client = new HttpClient(new NSUrlSessionHandler());
            }
            // 8000 seconds is about 2 hours 13 minutes, and the limit applies to each request sent
            // with this client.
            client.Timeout = TimeSpan.FromSeconds(8000);

            return client;
        }


        /// <summary>
        /// Posts a refresh_token grant to ACCESS_TOKEN_URL. If the JSON reply contains
        /// access_token, the method stores it, raises AccessTokenRenewed and returns true. It
        /// returns false when the key is missing, whatever the HTTP status was. RetryHelper calls
        /// it after a 401, and a true result makes TrySend resend once with the new token.
        /// </summary>
        protected async System.Threading.Tasks.Task<bool> RefreshAccessToken(CancellationToken cancellationToken)
        {
            var postDic = new Dictionary<string, string>
            {
                { "refresh_token", this.refreshToken },
                { "client_secret", this.webStorageInfo.ClientSecret },
                { "client_id", this.webStorageInfo.ClientId },
                { "grant_type", "refresh_token" }
            };
            using (FormUrlEncodedContent content = new FormUrlEncodedContent(postDic))
            {
                //アクセス時に認証ヘッダーにアクセストークンを使用するため、ここでは付けない
                using (HttpClient client = this.ProxyClient())
                {
                    using (HttpResponseMessage response = await client.PostAsync(ACCESS_TOKEN_URL, content))
                    {

                        // A body that is not a JSON object makes JsonDecode throw, and that
                        // exception propagates out of this method.
                        var result = JsonDecode(await response.Content.ReadAsStringAsync());
                        if (!result.ContainsKey("access_token"))
                        {
                            return false;
                        }

                        this.accessToken = result["access_token"];

                        // The event is raised only after the field is updated, so handlers see the
                        // token that later requests will use. This is the only place the event is
                        // raised.
                        AccessTokenRenewed?.Invoke(this, new AccessTokenRenewedEventArgs(this.accessToken));
                        return true;

                    }
                }
            }
        }

        /// <summary>
        /// Deserializes with Newtonsoft.Json into a string-to-string map. Used for token endpoint
        /// replies.
        /// </summary>
        protected static Dictionary<string, string> JsonDecode(string encodedString)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(encodedString);
        }

        /// <summary>
        /// Reads the whole stream into a byte array and, on success, disposes the caller's stream,
        /// which must not be used afterwards. OutOfMemoryException and IOException both become
        /// Error_FileSizeTooLarge, and any other exception becomes Error_Internal. Each is wrapped
        /// in a ServiceException whose message is the original exception text.
        /// </summary>
        protected static byte[] LoadFile(Stream stream)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    var bytes = ms.ToArray();
                    ms.Dispose();
                    stream.Dispose();

                    return bytes;
                }
            }
            catch (OutOfMemoryException e)
            {
                throw new ServiceException(ResultCode.Error_FileSizeTooLarge, e.ToString());
            }
            catch (IOException e)
            {
                throw new ServiceException(ResultCode.Error_FileSizeTooLarge, e.ToString());
            }
            catch (Exception e)
            {
                throw new ServiceException(ResultCode.Error_Internal, e.ToString());
            }
        }

        /// <summary>
        /// Sends a GET through TrySend, so retry and error mapping apply, and disposes the response
        /// after reading its body as text.
        /// </summary>
        protected async Task<string> ReadAsStringAsync(string uri, CancellationToken cancellationToken)
        {
            using (HttpResponseMessage response = await this.GetAsync(uri, cancellationToken).ConfigureAwait(continueOnCapturedContext: false))
            {
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// ストリームとして読み込む
        /// </summary>
        /// <param name="uri">要求先のURI</param>
        /// <param name="cancellationToken">現在の処理を中止したときに発生するCancellationToken</param>
        protected async Task<Stream> ReadAsStreamAsync(string uri, CancellationToken cancellationToken)
        {
            // The response is not disposed here, because that would close the returned stream.
            // The caller disposes the stream when it has finished reading.
            HttpResponseMessage response = await this.GetAsync(uri, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            return await response.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// Wraps a plain GET in TrySend. It is reached through ReadAsStringAsync and
        /// ReadAsStreamAsync.
        /// </summary>
        private async Task<HttpResponseMessage> GetAsync(string uri, CancellationToken cancellationToken)
        {
            return await TrySend(cancellationToken, async client =>
            {
                return await client.GetAsync(uri, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes a content factory instead of content because each attempt disposes its content
        /// after sending, so a retry after a 401 calls the factory again for a fresh body. A null
        /// factory posts null content.
        /// </summary>
        protected async Task<HttpResponseMessage> PostAsync(
            string uri,
            Func<HttpContent> httpContentGetter,
            CancellationToken cancellationToken,
            Dictionary<string, string> header = null)
        {
            return await TrySend(cancellationToken, async client =>
            {
                //post時に特殊なヘッダーを挿入する場合はここで挿入
                if (header != null)
                {
                    // The entries go onto the per-attempt client's default headers, and each
                    // attempt uses a new client, so they do not pile up across retries.
                    foreach (var key in header.Keys)
                    {
                        var value = header[key];
                        // DefaultRequestHeaders.Add throws for names or values it rejects, such as
                        // content headers. That exception is neither WebException nor
                        // HttpRequestException, so TrySend lets it propagate unconverted.
                        client.DefaultRequestHeaders.Add(key, value);
                    }
                }
                var httpContent = httpContentGetter?.Invoke();
                var message = await client.PostAsync(uri, httpContent, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
                httpContent?.Dispose();

                return message;
            }).ConfigureAwait(false);

        }
        /// <summary>
        /// Works like PostAsync but sends PUT, with the same per-attempt content factory and header
        /// handling.
        /// </summary>
        protected async Task<HttpResponseMessage> PutAsync(
            string uri,
            Func<HttpContent> httpContentGetter,
            CancellationToken cancellationToken,
            Dictionary<string, string> header = null)
        {
            return await TrySend(cancellationToken, async client =>
            {
                //put時に特殊なヘッダーを挿入する場合はここで挿入
                if (header != null)
                {
                    foreach (var key in header.Keys)
                    {
                        var value = header[key];
                        client.DefaultRequestHeaders.Add(key, value);
                    }
                }
                var httpContent = httpContentGetter?.Invoke();
                var message = await client.PutAsync(uri, httpContent, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
                httpContent?.Dispose();

                return message;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Makes up to RetryNum (2) attempts. Each attempt uses a new client carrying the current
        /// accessToken, so a token refreshed after the first 401 is used by the second. Only
        /// WebException and HttpRequestException are turned into ServiceException; other
        /// exceptions, such as cancellation, propagate unchanged. Example: the first attempt gets
        /// 401 and the refresh succeeds, that response is disposed, and the second attempt's 200
        /// response is returned. The returned response is not disposed, and the caller owns it.
        /// </summary>
        private async Task<HttpResponseMessage> TrySend(CancellationToken cancellationToken, Func<HttpClient, Task<HttpResponseMessage>> sendFunc)
        {
            HttpResponseMessage result = null;
            try
            {
                for (var i = 0; i < RetryNum; ++i)
                {
                    using (var client = this.ProxyClient())
                    {
                        // 認証ヘッダーを登録して送信
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.accessToken);
                        result = await sendFunc(client).ConfigureAwait(continueOnCapturedContext: false);

                        // リトライ処理
                        if (await this.RetryHelper(result, cancellationToken))
                        {
                            // The failed response is disposed here because the next attempt
                            // overwrites result.
                            result.Dispose();
                            continue;
                        }
                        break;
                    }
                }
            }
            catch (WebException e)
            {
                throw CreateServiceException(e);
            }
            catch (HttpRequestException e)
            {
                throw CreateServiceException(e);
            }

            // Runs before the status-code mapping so that 507, and a 409 or 403 with matching body
            // text, report Error_ServerErrorInsufficientSpace. Example: a 403 containing
            // "userRateLimitExceeded" gets that code, while a 403 without it falls to
            // Error_Internal below.
            await ThrowExceptionIfInsufficientSpace(result);
            // ステータスコードのチェック
            ThrowExceptionIfErrorStatusCode(result);
            return result;
        }

        /// <summary>
        /// ErrorStatuseCodeを見て例外をスローする(エラー条件は勝手に設定)
        /// </summary>
        /// <param name="response">ResponseMessage</param>
        private void ThrowExceptionIfErrorStatusCode(HttpResponseMessage response)
        {
            if (response == null)
            {
                throw new ServiceException(ResultCode.Error_Internal);
            }

            if (!response.IsSuccessStatusCode)
            {
                ResultCode exceptCode = ResultCode.Error_Internal;

                // 400 is grouped with 401 as an authentication error, and the listed 5xx codes
                // become Error_ServerError. Unlisted failures, such as 403 or 409, become
                // Error_Internal.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                        exceptCode = ResultCode.Error_AuthenticationError;
                        break;
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.NotImplemented:
                    case HttpStatusCode.BadGateway:
                    case HttpStatusCode.ServiceUnavailable:
                    case HttpStatusCode.GatewayTimeout:
                    case HttpStatusCode.HttpVersionNotSupported:
                        exceptCode = ResultCode.Error_ServerError;
                        break;
                    case HttpStatusCode.UseProxy:
                        exceptCode = ResultCode.Error_UseProxy;
                        break;
                    case HttpStatusCode.ProxyAuthenticationRequired:
                        exceptCode = ResultCode.Error_ProxyAuthenticationRequired;
                        break;
                    case HttpStatusCode.NotFound:
                        // A subclass-set HttpNotFound404ResponseHandler chooses the code for a
                        // 404. When no handler is set, the null-conditional gives null and
                        // Error_Internal is used.
                        exceptCode = this.HttpNotFound404ResponseHandler?.Invoke() ?? ResultCode.Error_Internal;
                        break;
                    case HttpStatusCode.RequestEntityTooLarge:
                        exceptCode = ResultCode.Error_FileSizeTooLarge;
                        break;
                    default:
                        exceptCode = ResultCode.Error_Internal;
                        break;
                }
                // Disposed before throwing, since the caller never receives this response.
                response.Dispose();
                throw new ServiceException(exceptCode);
            }
        }

        /// <summary>
        /// Returns at once for any 2xx status. For failures it throws
        /// Error_ServerErrorInsufficientSpace on 507, on a 409 whose body contains
        /// "insufficient_space", and on a 403 whose body contains "userRateLimitExceeded". Any
        /// other failure is left to ThrowExceptionIfErrorStatusCode.
        /// </summary>
        private static async Task ThrowExceptionIfInsufficientSpace(HttpResponseMessage response)
        {
            if (response == null)
            {
                throw new ServiceException(ResultCode.Error_Internal);
            }

            if (response.IsSuccessStatusCode)
            {
                return;
            }

            if ((int)response.StatusCode == 507)
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }

            string result = null;
            try
            {
                // If reading the body fails, the method returns quietly, and the status-code check
                // that follows still throws for this response.
                result = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception)
            {
                return;
            }

            if (result == null)
            {
                return;
            }

            if ((int)response.StatusCode == 409 && result.Contains("insufficient_space"))
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }
            if ((int)response.StatusCode == 403 && result.Contains("userRateLimitExceeded"))
            {
                response.Dispose();
                throw new ServiceException(ResultCode.Error_ServerErrorInsufficientSpace);
            }
        }

        /// <summary>
        /// Searches the exception and its inner chain for an NSErrorException and maps its Code.
        /// -1001 becomes Error_TimeoutHttpRequest and 311 becomes
        /// Error_ProxyAuthenticationRequired. -1009, any other code, or the absence of an
        /// NSErrorException all give Error_CannotConnect.
        /// </summary>
        private static ServiceException CreateServiceException(WebException webException)
        {
            ResultCode resultCode = ResultCode.Error_CannotConnect;

            var innerException = GetInnerExceptionRecursively<NSErrorException>(webException);
            if (innerException != null)
            {
                switch (innerException.Code)
                {
                    case -1009:
                        resultCode = ResultCode.Error_CannotConnect;
                        break;
                    case -1001:
                        resultCode = ResultCode.Error_TimeoutHttpRequest;
                        break;
                    case 311:
                        resultCode = ResultCode.Error_ProxyAuthenticationRequired;
                        break;
                    default:
                        resultCode = ResultCode.Error_CannotConnect;
                        break;
                }
            }

            return new ServiceException(resultCode);
        }

        /// <summary>
        /// Every HttpRequestException maps to Error_CannotConnect, whatever its inner exception.
        /// </summary>
        private static ServiceException CreateServiceException(HttpRequestException httpRequestException)
        {
            ResultCode resultCode = ResultCode.Error_CannotConnect;

            return new ServiceException(resultCode);
        }

        /// <summary>
        /// Checks the given exception first, then each InnerException in turn, and returns the
        /// first one that is a TException, or null at the end of the chain. Example: a WebException
        /// wrapping an NSErrorException yields that NSErrorException.
        /// </summary>
        private static TException GetInnerExceptionRecursively<TException>(Exception exception)
            where TException : Exception
        {
            Exception expected = exception;

            while (expected != null)
            {
                if (expected is TException)
                {
                    return expected as TException;
                }

                expected = expected.InnerException;
            }

            return null;
        }

        /// <summary>
        /// Returns true only for 401 Unauthorized, and only when RefreshAccessToken succeeds. Every
        /// other status, listed or not, returns false and ends TrySend's loop. The refresh runs
        /// inside TrySend's try block, so a WebException or HttpRequestException it throws is
        /// converted like a send failure.
        /// </summary>
        private async Task<bool> RetryHelper(HttpResponseMessage message, CancellationToken cancellationToken)
        {
            bool retry = false;

            switch (message.StatusCode)
            {
                // OK				200
                case HttpStatusCode.OK:
                // Created			201
                case HttpStatusCode.Created:
                // Accepted			202
                case HttpStatusCode.Accepted:
                // NonAuthoritativeInformation		203
                case HttpStatusCode.NonAuthoritativeInformation:
                // NoContent		204
                case HttpStatusCode.NoContent:
                // ResetContent		205
                case HttpStatusCode.ResetContent:
                // PartialContent	206
                case HttpStatusCode.PartialContent:
                    break;
                // MultipleChoices		300
                case HttpStatusCode.MultipleChoices:
                // MovedPermanently		301
                case HttpStatusCode.MovedPermanently:
                // Redirect				302
                case HttpStatusCode.Redirect:
                // RedirectMethod		303
                case HttpStatusCode.RedirectMethod:
                // UseProxy				305
                case HttpStatusCode.UseProxy:
                // RedirectKeepVerb		307
                case HttpStatusCode.RedirectKeepVerb:
                    break;
                // BadRequest			400
                case HttpStatusCode.BadRequest:
                    break;
                // AccessTokenの有効期限が切れていれば、再申請して再試行する
                // Unauthorized			401
                case HttpStatusCode.Unauthorized:
                    retry = await RefreshAccessToken(cancellationToken);
                    break;
                // PaymentRequired		402
                case HttpStatusCode.PaymentRequired:
                // Forbidden			403
                case HttpStatusCode.Forbidden:
                // NotFound				404
                case HttpStatusCode.NotFound:
                // MethodNotAllowed		405
                case HttpStatusCode.MethodNotAllowed:
                // NotAcceptable		406
                case HttpStatusCode.NotAcceptable:
                // ProxyAuthenticationRequired	407
                case HttpStatusCode.ProxyAuthenticationRequired:
                // RequestTimeout		408
                case HttpStatusCode.RequestTimeout:
                // Conflict				409
                case HttpStatusCode.Conflict:
                // Gone					410
                case HttpStatusCode.Gone:
                // LengthRequired		411
                case HttpStatusCode.LengthRequired:
                // PreconditionFailed	412
                case HttpStatusCode.PreconditionFailed:
                // RequestEntityTooLarge	413
                case HttpStatusCode.RequestEntityTooLarge:
                // RequestUriTooLong	414
                case HttpStatusCode.RequestUriTooLong:
                // UnsupportedMediaType	415
                case HttpStatusCode.UnsupportedMediaType:
                // RequestedRangeNotSatisfiable	416
                case HttpStatusCode.RequestedRangeNotSatisfiable:
                // ExpectationFailed	417
                case HttpStatusCode.ExpectationFailed:
                // UpgradeRequired		426
                case HttpStatusCode.UpgradeRequired:
                // InternalServerError						500
                case HttpStatusCode.InternalServerError:
                // NotImplemented							501
                case HttpStatusCode.NotImplemented:
                // BadGateway								502
                case HttpStatusCode.BadGateway:
                // ServiceUnavailable						503
                case HttpStatusCode.ServiceUnavailable:
                // GatewayTimeout							504
                case HttpStatusCode.GatewayTimeout:
                // HttpVersionNotSupported					505
                case HttpStatusCode.HttpVersionNotSupported:
                    break;
                default:
                    break;
            }
            return retry;
        }

        /// <summary>
        /// HTML認証のキャンセル処理
        /// </summary>
        protected void CancelAuthorize()
        {
            // Cancels on the thread pool without awaiting the result. It does nothing before
            // InitializeAsync has set authController.
            Task.Run(() =>
            {
                this.authController?.CancelAutorize();
            });
        }

        /// <summary>
        /// OAuthでリダイレクト時に返すHTMLの指定
        /// </summary>
        /// <param name="html">認証が完了しました。ウィンドウを閉じて下さい</param>
        protected void SetRedirectHtml(string html)
        {
            // The stored page is copied onto the AuthStateController only when InitializeAsync
            // builds one, so this must be called before InitializeAsync to take effect.
            this.redirectHtml = html;
        }

        /// <summary>
        /// OAuthでリダイレクト時(異常)に返すHTMLの指定
        /// </summary>
        /// <param name="html">認証が失敗しました。ウィンドウを閉じて下さい</param>
        protected void SetNGRedirectHtml(string html)
        {
            // Like SetRedirectHtml, this takes effect only if called before InitializeAsync. A
            // null value leaves the controller's own page in place.
            this.ngRedirectHtml = html;
        }

        /// <summary>
        /// OAuthでリダイレクト時(キャンセル)に返すHTMLの指定
        /// </summary>
        /// <param name="html">認証がキャンセルされました。ウィンドウを閉じて下さい</param>
        protected void SetCancelRedirectHtml(string html)
        {
            // Like SetRedirectHtml, this takes effect only if called before InitializeAsync.
            this.cancelRedirectHtml = html;
        }

        /// <summary>
        /// サービスの初期化を非同期に行う
        /// </summary>
        /// <param name="service">初期化したい対象のサービス</param>
        /// <param name="scope">認証に使用するスコープ</param>
        /// <param name="ui">認証を行うウィンドウ</param>
        /// <param name="initializeCallback">認証終了後処理コールバック</param>
        protected void InitializeAsync(IWebStorageService service, string scope, object ui, Action<Result<TokenInfo>> initializeCallback)
        {
            // These null checks throw synchronously to the caller. All later work runs on a
            // thread-pool thread, and the callback is invoked from there or from whichever thread
            // raises AuthorizeCompleted.
            if (ui == null || initializeCallback == null)
            {
                throw new ArgumentNullException();
            }

            Task.Run(() =>
            {
                TokenInfo info = null;
                try
                {
                    using (var tokenSource = new CancellationTokenSource())
                    {
                        // 登録してあるトークンを使って再度GetRoot
                        if (!string.IsNullOrEmpty(this.accessToken))
                        {
                            try
                            {
                                // Blocks on GetRoot. A Success result reuses the stored tokens and
                                // skips interactive authorization, while any other result, or any
                                // exception from GetRoot, falls through to the OAuth flow below.
                                if (service.GetRoot(tokenSource.Token).Result.ResultCode == ResultCode.Success)
                                {
                                    info = new TokenInfo
                                    {
                                        AccessToken = this.accessToken,
                                        RefreshToken = this.refreshToken,
                                    };
                                    initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, info));
                                    return;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }


                        //以下、トークンが無効だった場合の認証処理

                        //HTML認証のオブジェクト作成
                        var authorizationInfo = new AuthController.OAuth2AuthorizationInfo();
                        authorizationInfo.ClientID = this.webStorageInfo.ClientId;
                        authorizationInfo.ClientSecret = this.webStorageInfo.ClientSecret;
                        authorizationInfo.Scope = scope;
                        // An empty ACCESS_TOKEN_URL leaves AccessTokenUrl null. AUTHORIZE_URL and
                        // RedirectURL must be absolute URIs, otherwise the Uri constructor throws
                        // and the outer catch reports the failure through the callback.
                        authorizationInfo.AccessTokenUrl = !string.IsNullOrEmpty(this.ACCESS_TOKEN_URL) ? new Uri(this.ACCESS_TOKEN_URL) : null;
                        authorizationInfo.AuthorizeUrl = new Uri(this.AUTHORIZE_URL);
                        authorizationInfo.RedirectUrl = new Uri(this.webStorageInfo.RedirectURL);
                        authorizationInfo.DontUseWebView = this.DontUseWebView;

                        //AuthStateControllerを作成し、自身に保持
                        var controller = new AuthController.AuthStateController();
                        // Stored so CancelAuthorize can reach the running flow. Each
                        // InitializeAsync call replaces it.
                        authController = controller;
                        // The controller makes the token requests with this client, so they use
                        // the same proxy choice as other requests, plus the subclass's header when
                        // one is supplied.
                        var httpClient = ProxyClient();
                        var authHeader = this.GetAuthenticationHeader();
                        //認証ヘッダーを設定
                        if (authHeader != null)
                        {
                            httpClient.DefaultRequestHeaders.Authorization = authHeader;
                        }
                        controller.HttpClient = httpClient;
                        //リダイレクト時のHTMLの設定
                        if (this.redirectHtml != null)
                        {
                            this.authController.RedirectHtml = this.redirectHtml;
                        }
                        if (this.ngRedirectHtml != null)
                        {
                            this.authController.NGRedirectHtml = this.ngRedirectHtml;
                        }
                        if (this.cancelRedirectHtml != null)
                        {
                            this.authController.CancelRedirectHtml = this.cancelRedirectHtml;
                        }
                        //認証完了時に行う処理の登録
                        controller.AuthorizeCompleted += (s, e) =>
                        {
                            if (e.State == AuthController.OAuthState.Success)
                            {
                                // On success both token fields are replaced, so later requests use
                                // the new tokens. AccessTokenRenewed is not raised on this path.
                                info = TokenInfo.CreateTokenInfo(AuthController.OAuthVersion.OAuth2, e.TokenInfo);
                                this.accessToken = info.AccessToken;
                                this.refreshToken = info.RefreshToken;

                                initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, info));
                                return;
                            }
                            // Every non-success state is mapped through ConvertToResultCode, and
                            // that Result carries no token.
                            initializeCallback?.Invoke(new Result<TokenInfo>(ConvertToResultCode(e.State)));
                        };
                        //認証開始
                        controller.StartAuthorize(ui, authorizationInfo, "");
                    }
                }
                catch (Exception e)
                {
                    // Result(Exception) turns a TaskCanceledException into Cancel, a
                    // ServiceException into its own code, and anything else into Error.
                    initializeCallback?.Invoke(new Result<TokenInfo>(e));
                    return;
                }
            });
        }


        /// <summary>
        /// フォルダの場所をブラウザで開く
        /// </summary>
        /// <param name="folder"></param>
        /// <returns>成功・失敗結果</returns>
        internal async Task<Result<bool>> OpenFolderPage(IWebStorageFolder folder)
        {
            var getPageResult = await GetFolderPageUrl(folder).ConfigureAwait(continueOnCapturedContext: false);
            var isSucceeded = getPageResult.ResultCode == ResultCode.Success;
            if (isSucceeded)
            {
                // The URL is opened in the default browser only after a successful lookup. The
                // returned Result keeps the lookup's code and exception either way.
                NSWorkspace.SharedWorkspace.OpenUrl(new NSUrl(getPageResult.ResultObj));
            }
            return new Result<bool>(getPageResult.ResultCode, isSucceeded, getPageResult.Ex);
        }

        /// <summary>
        /// OAuthのStateをResultCodeに返還する
        /// </summary>
        /// <param name="state">OAuthの結果のステータス</param>
        public static ResultCode ConvertToResultCode(AuthController.OAuthState state)
        {
            // States missing from OAuthStateToResultCodeDic fall back to Error_Internal.
            if (OAuthStateToResultCodeDic.TryGetValue(state, out var result))
            {
                return result;
            }
            return ResultCode.Error_Internal;
        }

        /// <summary>
        /// Uses DataContractJsonSerializer, unlike JsonDecode, which uses Newtonsoft.Json, and
        /// decodes the written bytes as UTF-8.
        /// </summary>
        protected static string SerializeObject<T>(T obj) where T : class
        {
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                
                serializer.WriteObject(ms, obj);
                var bytes = ms.ToArray();
                return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Returns null when the deserialized object is not a T, because of the "as" cast.
        /// Malformed JSON throws from ReadObject.
        /// </summary>
        protected static T DeserializeObject<T>(string jsonStr) where T : class
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                return serializer.ReadObject(ms) as T;
            }
        }

        #region Abstract

        /// <summary>
        /// The token endpoint used by RefreshAccessToken and, when non-empty, by the interactive
        /// authorization flow.
        /// </summary>
        protected abstract string ACCESS_TOKEN_URL { get;}
        /// <summary>
        /// Parsed with new Uri in InitializeAsync, so it must be an absolute URI.
        /// </summary>
        protected abstract string AUTHORIZE_URL { get;}

        /// <summary>
        /// Copied into OAuth2AuthorizationInfo.DontUseWebView for the interactive flow.
        /// </summary>
        protected abstract bool DontUseWebView { get; }

        /// <summary>
        /// GetRoot()等で404が返ってきていたときの挙動
        /// </summary>
        /// <remarks>
        /// 例えばOneDriveではAPPFOLDERが見つからなかったときの挙動の変更に使う
        /// </remarks>
        public Func<ResultCode> HttpNotFound404ResponseHandler { get; set; } = null;

        /// <summary>
        /// May return null, in which case the authorization client gets no Authorization header.
        /// </summary>
        protected abstract AuthenticationHeaderValue GetAuthenticationHeader();

        /// <summary>
        /// Supplies the URL string that OpenFolderPage opens when the result code is Success.
        /// </summary>
        protected abstract Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder);

        /// <summary>
        /// The fixed mapping used by ConvertToResultCode. Failed maps to the generic Error rather
        /// than Error_Internal.
        /// </summary>
        private static readonly Dictionary<AuthController.OAuthState, ResultCode> OAuthStateToResultCodeDic = new Dictionary<AuthController.OAuthState, ResultCode>() {
            { AuthController.OAuthState.Success, ResultCode.Success },
            { AuthController.OAuthState.Failed, ResultCode.Error},
            { AuthController.OAuthState.Cancel_AuthenticationCancel, ResultCode.Cancel_AuthenticationCancel },
            { AuthController.OAuthState.Failed_CannotGetAccessToken, ResultCode.Error_CannotGetAccessToken },
            { AuthController.OAuthState.Failed_CannotListenRedirect, ResultCode.Error_CannotListenRedirect },
            { AuthController.OAuthState.Failed_Internal, ResultCode.Error_Internal},
            { AuthController.OAuthState.Failed_InvalidRedirect, ResultCode.Error_InvalidRedirect },
            { AuthController.OAuthState.Failed_NotOAuth2, ResultCode.Error_NotOAuth2 },
            { AuthController.OAuthState.Failed_TimeoutHttpRequest, ResultCode.Error_TimeoutHttpRequest },
            { AuthController.OAuthState.Failed_TimeoutRedirect, ResultCode.Error_TimeoutRedirect },
            { AuthController.OAuthState.Failed_AuthenticationError, ResultCode.Error_AuthenticationError },
            { AuthController.OAuthState.Failed_ServerError, ResultCode.Error_ServerError },
            { AuthController.OAuthState.Failed_UseProxy, ResultCode.Error_UseProxy },
            { AuthController.OAuthState.Failed_ProxyAuthenticationRequired, ResultCode.Error_ProxyAuthenticationRequired }
        };
        #endregion
    }
}
