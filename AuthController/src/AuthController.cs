using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Auth;
using System.Net;
using System.Threading.Tasks;
using System.Net.Http;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Runtime.Serialization;

namespace AuthController
{
		public abstract class AuthorizationInfo  
		{
				public OAuthVersion Version { get; set; } = OAuthVersion.OAuth1;

				public bool DontUseWebView { get; set; } = false;

				public static readonly string KEY_AUTHORIZATION_INFO = "KeyAuthorizationInfo";

				protected AuthorizationInfo(OAuthVersion version)
				{
						this.Version = version;
				}

				
				abstract internal Container CreateSerializeContainer();

				public string SerializeToJson()
				{
						return GetJsonString<Container>(CreateSerializeContainer());
				}

				public static AuthorizationInfo DeserializeFromJson(string jsonStr)
				{
						// The Contents string is parsed a second time by the subclass constructor
						// chosen through the implicit conversion. Any exception there, or an
						// unknown version, produces null instead of throwing.
						var container = DeserializeFromJson<Container>(jsonStr);
						return (AuthorizationInfo)container;
				}

				protected static string GetJsonString<T>(T obj) where T : class
				{
						using (var ms = new System.IO.MemoryStream())
						{
								var ser = new DataContractJsonSerializer(typeof(T));

								ser.WriteObject(ms, obj);
								var utf8bytes = ms.ToArray();
								return Encoding.UTF8.GetString(utf8bytes, 0, utf8bytes.Length);
						}
				}

				protected static T DeserializeFromJson<T>(string jsonStr)  where T : class
				{
						using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
						{
								var ser = new DataContractJsonSerializer(typeof(T));
								return ser.ReadObject(ms) as T;
						}
				}

				[DataContract]
				internal class Container
				{
						[DataMember]
						public OAuthVersion Version { get; set; }

						[DataMember]
						public bool DontUseWebView { get; set; }

						[DataMember]
						public string Contents { get; set; }	/// Saved as JSON text


						/// <summary>
						/// The conversion returns null for a null container and swallows
						/// constructor failures such as unreadable Contents, so callers must check
						/// for null.
						/// </summary>
						static public implicit operator AuthorizationInfo(Container container)
						{
								if (container == null)
								{
										return null;
								}

								AuthorizationInfo authInfo = null;

								try
								{
										switch (container.Version)
										{
										case OAuthVersion.OAuth1:
												{
														authInfo = new OAuth1AuthorizationInfo(container);
												}
												break;

										case OAuthVersion.OAuth2:
												{
														authInfo = new OAuth2AuthorizationInfo(container);
												}
												break;
										}
								}
								catch (Exception)
								{ }

								return authInfo;
						}
				}
		}


		public class OAuth1AuthorizationInfo : AuthorizationInfo
		{
				public string ConsumerKey { get; set; }	/// Client ID

				public string ConsumerSecret { get; set; }	/// Client secret key

				public Uri RequestTokenUrl { get; set; } = null;	/// Request token URI

				public Uri AuthorizeUrl { get; set; } = null;	/// Authorize URL

				public Uri AccessTokenUrl { get; set; } = null;	/// Access token URI

				public Uri CallbackUrl { get; set; } = null;	/// Callback URL


				public OAuth1AuthorizationInfo() : base(OAuthVersion.OAuth1)
				{
				}


				internal OAuth1AuthorizationInfo(Container container) : base(container.Version)
				{
						DontUseWebView = container.DontUseWebView;

						// Contents holds a JSON string nested inside the outer JSON, so its
						// escaping has to survive two serializer passes.
						var subContainer = DeserializeFromJson<SubContainer>(container.Contents);

						this.ConsumerKey = subContainer.ConsumerKey;
						this.ConsumerSecret = subContainer.ConsumerSecret;
						this.AccessTokenUrl = subContainer.AccessTokenUrl;
						this.AuthorizeUrl = subContainer.AuthorizeUrl;
						this.CallbackUrl = subContainer.CallbackUrl;
						this.RequestTokenUrl = subContainer.RequestTokenUrl;
				}


				internal override Container CreateSerializeContainer()
				{
						return new Container()
						{
								Version = this.Version,
								DontUseWebView = this.DontUseWebView,
								Contents = GetJsonString<SubContainer>(new SubContainer(this)) 
						};
				}


				[DataContract]
				public class SubContainer
				{
						[DataMember]
						public string ConsumerKey { get; set; } = "";	/// Client ID

						[DataMember]
						public string ConsumerSecret { get; set; } = "";	/// Client secret key

						[DataMember]
						public Uri RequestTokenUrl { get; set; } = null;	/// Request token URI

						[DataMember]
						public Uri AuthorizeUrl { get; set; } = null;	/// Authorize URL

						[DataMember]
						public Uri AccessTokenUrl { get; set; } = null;	/// Access token URI

						[DataMember]
						public Uri CallbackUrl { get; set; } = null;	/// Callback URL


						public SubContainer(OAuth1AuthorizationInfo info)
						{
								this.ConsumerKey = info.ConsumerKey;
								this.ConsumerSecret = info.ConsumerSecret;
								this.AccessTokenUrl = info.AccessTokenUrl;
								this.AuthorizeUrl = info.AuthorizeUrl;
								this.CallbackUrl = info.CallbackUrl;
								this.RequestTokenUrl = info.RequestTokenUrl;
						}
				}
		}
		

		public class OAuth2AuthorizationInfo : AuthorizationInfo
		{
				public string ClientID { get; set; }	/// Client ID

				public string ClientSecret { get; set; }	/// Client secret key

				public string Scope { get; set; }

				public Uri AuthorizeUrl { get; set; } = null;	/// Authorize URL

				public Uri RedirectUrl { get; set; } = null;	/// Callback URL

				public Uri AccessTokenUrl { get; set; } = null;	/// Access token URI


				public OAuth2AuthorizationInfo() : base(OAuthVersion.OAuth2)
				{
				}


				/// <summary>
				/// The base is given OAuth2, but Version is then overwritten from the container;
				/// the conversion only calls this for OAuth2 containers.
				/// </summary>
				internal OAuth2AuthorizationInfo(Container container) : base(OAuthVersion.OAuth2)
				{
						Version = container.Version;

						DontUseWebView = container.DontUseWebView;

						var subContainer = DeserializeFromJson<SubContainer>(container.Contents);

						this.ClientID = subContainer.ClientID;
						this.ClientSecret = subContainer.ClientSecret;
						this.Scope = subContainer.Scope;
						this.AccessTokenUrl = subContainer.AccessTokenUrl;
						this.AuthorizeUrl = subContainer.AuthorizeUrl;
						this.RedirectUrl = subContainer.RedirectUrl;
				}


				internal override Container CreateSerializeContainer()
				{
						return new Container()
						{
								Version = this.Version,
								DontUseWebView = this.DontUseWebView,
								Contents = GetJsonString<SubContainer>(new SubContainer(this)) 
						};
				}


				[DataContract]
				private class SubContainer
				{
						[DataMember]
						public string ClientID { get; set; } = "";

						[DataMember]
						public string ClientSecret { get; set; } = "";

						[DataMember]
						public string Scope { get; set; } = "";

						[DataMember]
						public Uri AuthorizeUrl { get; set; } = null;

						[DataMember]
						public Uri RedirectUrl { get; set; } = null;

						[DataMember]
						public Uri AccessTokenUrl { get; set; } = null;


						public SubContainer(OAuth2AuthorizationInfo info)
						{
								this.ClientID = info.ClientID;
								this.ClientSecret = info.ClientSecret;
								this.Scope = info.Scope;
								this.AccessTokenUrl = info.AccessTokenUrl;
								this.AuthorizeUrl = info.AuthorizeUrl;
								this.RedirectUrl = info.RedirectUrl;
						}
				}
		}


		public class AuthorizeCompletedEventArgs : EventArgs
		{
				public OAuthState State { get; set; }	/// OAuth2 authorization state
				public Dictionary<string, string> TokenInfo { get; set; }	/// JSON data
		}


		public enum OAuthVersion
		{
				OAuth1,
				OAuth2,
		}

		
		public enum OAuthState
		{
				/// Success
				Success,

				Failed,


				/// Authorization
				Cancel_AuthenticationCancel,	/// User canceled authentication

				Failed_NotOAuth2,			/// Authorization information is not OAuth2


				/// Redirect
				Failed_CannotListenRedirect,	/// Failed to start listening

				Failed_TimeoutRedirect,		/// Redirect timeout
				
				Failed_InvalidRedirect,		/// Received url does not correspond to redirect


				/// Access Token
				Failed_TimeoutHttpRequest,	/// HTTP request timeout

				Failed_CannotGetAccessToken,	/// Failed to get access token (can request, but get refusal)

				Failed_Internal,				/// An unknown error (eg. REST API authentication error)

				Failed_AuthenticationError,		/// Authentication error

				Failed_ServerError,					/// Internal HTTP server error

				Failed_UseProxy,						/// Proxy connection is required

				Failed_ProxyAuthenticationRequired,	/// Proxy authorization is required
		}


		public abstract class AuthStateControllerBase
		{
				public abstract void StartAuthorize(object ui, AuthorizationInfo authInfo, string additional_parameter="");
		}


		public class AuthStateController : AuthStateControllerBase
		{
				/// Authorization data relate to OAuth2
				internal static readonly string KEY_AUTHORIZATION_CODE = "code";
				internal static readonly string KEY_ACCESS_TOKEN = "access_token";
				internal static readonly string KEY_OAUTH_VERIFIER = "oauth_verifier";


				/// HTTP Client
				public HttpClient HttpClient { get; set; } = null;


				/// HTML string for display in browser. If setting this value, do as the content display.
				public string RedirectHtml { get; set; } = null;
				public string NGRedirectHtml { get; set; } = null;
				public string CancelRedirectHtml { get; set; } = null;


				private string RedirectUrl { get; set; }
				private string AuthorizeUrl { get; set; }
				private string ClientId { get; set; }
				private string ClientSecret { get; set; }
				private string Scope { get; set; }
				private string State { get; set; }
				private string TokenRequestUrl { get; set; }
				private bool IsCancelled { get; set; } = false;


				/// Event handler for OAuth2 complete information
				public event EventHandler<AuthorizeCompletedEventArgs> AuthorizeCompleted;


				/// Process listener
				System.Net.HttpListener httpListener = null;


				/// Constructor
				public AuthStateController()
				{
				}

		
				/// Cancel Autorization
				public void CancelAutorize()
				{
						AbortHttpListener();
				}


				/// Stop listener
				private void AbortHttpListener()
				{
						// Abort and Close both null the field under the same lock, so a listener
						// can be released by only one of them.
						lock (this)
						{
								if (httpListener != null)
								{
										httpListener.Abort();
										httpListener = null;
								}
						}
				}


				/// Close listener
				private void CloseHttpListener()
				{
						lock (this)
						{
								if (httpListener != null)
								{
										httpListener.Close();
										httpListener = null;
								}
						}
				}


				/// Create WebAuthenticator matched for auth2 info
				public static WebAuthenticator CreateAuthenticator(AuthorizationInfo authInfo)
				{
						// An authInfo whose Version doesn't match its actual type gives a null
						// info and a NullReferenceException.
						switch (authInfo.Version)
						{
						/// OAuth 1
						case OAuthVersion.OAuth1:
						{
								var info = authInfo as OAuth1AuthorizationInfo;
								return new OAuth1Authenticator(
										info.ConsumerKey,
										info.ConsumerSecret,
										info.RequestTokenUrl,
										info.AuthorizeUrl,
										info.AccessTokenUrl,
										info.CallbackUrl,
										null,
										info.DontUseWebView);
						}

						/// OAuth2
						case OAuthVersion.OAuth2:
						{
								var info = authInfo as OAuth2AuthorizationInfo;
								var consumerKey = info.ClientID;
								var consumerSecret = info.ClientSecret;
								var scope = info.Scope;
								var accessTokenUrl = info.AccessTokenUrl;
								return new OAuth2Authenticator(
										consumerKey,
										scope,
										info.AuthorizeUrl,
										info.RedirectUrl,
										accessTokenUrl,
										consumerSecret,
										null,
										info.DontUseWebView);
						}
						default:
								throw new System.NotSupportedException();
						}
				}


				/// Notify authorization information of the specified platform
				public override void StartAuthorize(object ui, AuthorizationInfo authInfo, string additional_parameter="")
				{
						RedirectUrl = "";
						AuthorizeUrl = "";
						ClientId = "";
						ClientSecret = "";
						Scope = "";
						State = "";
						TokenRequestUrl = "";

						if (!(authInfo is OAuth2AuthorizationInfo))
						{
								Dictionary<string, string> nullTokenInfo = new Dictionary<string, string>();

								/// This program can not deal with the authorization method it does not want
								NotifyAuthorizationResult(OAuthState.Failed_NotOAuth2, nullTokenInfo);
								return;
						}

						var info = (OAuth2AuthorizationInfo)authInfo;
						RedirectUrl = info.RedirectUrl != null ? info.RedirectUrl.AbsoluteUri : null;
						AuthorizeUrl = info.AuthorizeUrl != null ? info.AuthorizeUrl.AbsoluteUri : null;
						ClientId = info.ClientID;
						ClientSecret = info.ClientSecret;
						Scope = info.Scope;
						TokenRequestUrl = info.AccessTokenUrl != null ? info.AccessTokenUrl.AbsoluteUri : null;
						// The state holds 32 random bytes, which encode to 43 url-safe characters,
						// and is sent with the request so the redirect can be matched to this
						// attempt.
						State = RandomDataBase64url(32);
						
						/// Prepare listener
						AbortHttpListener();
						try
						{
								lock (this)
								{
										httpListener = new HttpListener();
										// HttpListener accepts only prefixes that end in "/", so
										// RedirectUrl must be of that form or Start fails and the
										// attempt reports Failed_CannotListenRedirect.
										httpListener.Prefixes.Add(RedirectUrl);
										httpListener.Start();
										httpListener.BeginGetContext(new AsyncCallback(RedirectListenerCallback), httpListener);
								}
						}
						catch
						{
								Dictionary<string, string> nullTokenInfo = new Dictionary<string, string>();
								NotifyAuthorizationResult(OAuthState.Failed_CannotListenRedirect, nullTokenInfo);

								AbortHttpListener();
								return;
						}

						/// Open the authorization page in the standard browser
						string locationURL = string.Format(
								"{0}?response_type=code&redirect_uri={1}&client_id={2}&state={3}&scope={4}" , 
								AuthorizeUrl, Uri.EscapeDataString(RedirectUrl), ClientId, State, Uri.EscapeDataString(Scope ?? "")) + additional_parameter;
						// Shell execution opens the URL in the user's default browser.
						Process.Start(new ProcessStartInfo(locationURL) { UseShellExecute = true });
				}


				/// Listen redirect request
				private OAuthState checkRedirectRequest(HttpListenerContext context)
				{
						// An error parameter wins over any code. Only access_denied counts as a
						// user cancel; every other error becomes Failed_Internal.
						if (context.Request.QueryString.Get("error") != null)
						{
								/// Access is rejected. The user cancel authentication
								if (context.Request.QueryString.Get("error").Equals("access_denied"))
								{
										return OAuthState.Cancel_AuthenticationCancel;
								}

								return OAuthState.Failed_Internal;
						}

						if (context.Request.QueryString.Get("code") == null
						 || context.Request.QueryString.Get("state") == null)
						{
								return OAuthState.Failed_InvalidRedirect;
						}

						/// State isn't same
						if (context.Request.QueryString.Get("state") != State)
						{
								return OAuthState.Failed_InvalidRedirect;
						}

						return OAuthState.Success;
				}


				/// State doesn't correspond.
				/// It request acceptable at before query authorize request
				private bool isStateDifferent(HttpListenerContext context)
				{
						if (context.Request.QueryString.Get("state") == null)
						{
								return false;
						}

						if (context.Request.QueryString.Get("state") == State)
						{
								return false;
						}

						return true;
				}

				/// Send response
				private void sendHttpResponse(HttpListenerContext context, string responseString)
				{
						// Setting ContentLength64 before writing sends the body with a fixed
						// length; closing the output stream completes the response.
						var ret = context.Response;
						var buffer = System.Text.Encoding.UTF8.GetBytes(responseString);
						ret.ContentLength64 = buffer.Length;
						var output = ret.OutputStream;
						output.Write(buffer, 0, buffer.Length);
						output.Close();
				}

				/// wait for browser process
				private void WaitASec()
				{
						// This blocks the listener thread for 1.5 seconds after the page is
						// written, before the listener is closed.
						var s = Task.Delay(1500);
						s.Wait();
				}


				/// Listener
				private void RedirectListenerCallback(IAsyncResult result)
				{
						// The listener arrives through AsyncState because the field may already
						// have been nulled or replaced by a later StartAuthorize; a stopped
						// listener means this callback belongs to a finished or cancelled attempt.
						var internalListener = result.AsyncState as HttpListener;

						/// The processing is complete if the listening is stopped
						if (internalListener.IsListening == false)
						{
								return;
						}

						HttpListenerContext context = null;
						try
						{
								context = internalListener.EndGetContext(result);
								// Another receive is queued before this request is handled, so a
								// stray request such as a favicon fetch doesn't end listening. It
								// passes the current field, not internalListener, so the next
								// callback sees whichever listener is current.
								internalListener.BeginGetContext(new System.AsyncCallback(RedirectListenerCallback), httpListener);
						}
						catch (HttpListenerException)
						{
						 /// HttpListener.Abort, HttpListener.Stop, HttpListener.Close is called.
						 /// Aborted by calling HttpListener.EndGetContext (like "The operation was cancelled"). There is nothing to do because user canceled it and HttpListener has been released.
						 /// Stopped by calling HttpListener.EndGetContext (like "The I/O operation was aborted by an I / O operation cancel or a close of the thread"). There is nothing to do because HttpListener has been released.
						 /// Closed by calling HttpListener.EndGetContext. There is nothing to do because it doesn't matter.
						 return;
						}
						catch (ObjectDisposedException)
						{
								/// HttpListener is already released. The reason is probably that this program aborted it by tapping failed authenticate task when REST API callback.
								return;
						}


						/// Ignore request for a Favicon icon
						if (context.Request.Url?.AbsoluteUri.Contains("favicon.ico") ?? false)
						{
								var response = context.Response;
								response.StatusCode = 404;
								response.Close();
								return;
						}


						/// Check redirect request
						var redirectRequest = checkRedirectRequest(context);

						string defaultResponseString = string.Format("<html><head></head><body>Please return to the app.</body></html>");

						/// HTML file of browser that displays status
						string responseString = "";
						if (redirectRequest == OAuthState.Success)
						{
								responseString = (RedirectHtml != null) ? (RedirectHtml) : defaultResponseString;
						}
						else
						{
								if (redirectRequest == OAuthState.Cancel_AuthenticationCancel)
								{
										responseString = (CancelRedirectHtml != null) ? (CancelRedirectHtml) : defaultResponseString;
								}
								else
								{
										responseString = (NGRedirectHtml != null) ? (NGRedirectHtml) : defaultResponseString;
								}
						}

						/// If picked up a different request, wait for a new request
						if (redirectRequest == OAuthState.Failed_InvalidRedirect)
						{
								if (isStateDifferent(context))
								{
										sendHttpResponse(context, responseString);
										return;
								}
						}


						/// Something trouble was occurred
						if (redirectRequest != OAuthState.Success)
						{
								sendHttpResponse(context, responseString);
								WaitASec();

								CloseHttpListener();

								{
										var nullTokenInfo = new Dictionary<string, string>();
										NotifyAuthorizationResult(redirectRequest, nullTokenInfo);
								}
						}

						/// At last, get Access token
						else
						{
								/// HTML file of browser that displays status
								string successResponseString = (RedirectHtml != null) ? (RedirectHtml) : defaultResponseString;
								string ngResponseString = (NGRedirectHtml != null) ? (NGRedirectHtml) : defaultResponseString;

								var authorizationCode = context.Request.QueryString.Get("code");

								var content = new StringContent(
										string.Format("code={0}&grant_type=authorization_code&redirect_uri={1}&client_id={2}&client_secret={3}",
										authorizationCode,
										Uri.EscapeDataString(RedirectUrl),
										ClientId,
										ClientSecret),
										Encoding.ASCII,
										"application/x-www-form-urlencoded"
								);

								try
								{
										// The HttpClient property is the caller's and is not
										// disposed here, so a later attempt can use it again.
										// If the property is null, the first header call throws
										// and the outer catch reports Failed_Internal.
										{
												// The Accept values are appended to the client's
												// default headers, so reusing the same client would
												// repeat them on each call.
												HttpClient.DefaultRequestHeaders.Accept.ParseAdd("text/html");
												HttpClient.DefaultRequestHeaders.Accept.ParseAdd("application/xhtml+xml");
												HttpClient.DefaultRequestHeaders.Accept.ParseAdd("application/xml;q=0.9");
												HttpClient.DefaultRequestHeaders.Accept.ParseAdd("*/*;q=0.8");

												// The callback runs on a listener thread, so the
												// post is awaited synchronously through Task.Run.
												// ConfigureAwait(false) keeps the continuation off
												// any captured context, so the blocking Result
												// cannot deadlock on it.
												var tokenResponse = Task.Run(async () =>
												{
														try
														{
																return await HttpClient.PostAsync(TokenRequestUrl, content).ConfigureAwait(false);
														}
														catch (TaskCanceledException)
														{
																// A cancelled post, which is how HttpClient reports
																// its timeout, answers the browser and notifies
																// here. The null return then makes the caller leave
																// without a second notification.
																FinalizeError(context, ngResponseString, OAuthState.Failed_TimeoutHttpRequest);
																return null;
														}
												}).Result;

												if (tokenResponse == null)
												{
														return;
												}

												/// Check response status
												OAuthState state = checkAuthorizationResponse(tokenResponse);

												/// Display complete process in browser
												if (state != OAuthState.Success)
												{
														sendHttpResponse(context, ngResponseString);
														WaitASec();
														CloseHttpListener();

														var nullTokenInfo = new Dictionary<string, string>();
														NotifyAuthorizationResult(state, nullTokenInfo);
														return;
												}

												/// Parse Authentication result
												var jsonString = Task.Run(async () => { return await tokenResponse.Content.ReadAsStringAsync().ConfigureAwait(false); } ).Result;
												tokenResponse.Dispose();

												var getTokenResponse = new GetAccessTokenResponse();
												using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
												{
														var serializer = new DataContractJsonSerializer(typeof(GetAccessTokenResponse));
														getTokenResponse = (GetAccessTokenResponse)serializer.ReadObject(ms);
												}

												var accessToken = getTokenResponse.access_token;
												var tokenInfo = new Dictionary<string, string>();

												/// get access token
												if (accessToken != null)
												{
														tokenInfo["access_token"] = accessToken;
														tokenInfo["token_type"] = getTokenResponse.token_type;
														tokenInfo["account_id"] = getTokenResponse.account_id;
														tokenInfo["uid"] = getTokenResponse.uid;
														tokenInfo["refresh_token"] = getTokenResponse.refresh_token;
														tokenInfo["scope"] = getTokenResponse.scope;
														tokenInfo["user_id"] = getTokenResponse.user_id;

														/// Display complete process in browser
														sendHttpResponse(context, successResponseString);
														WaitASec();
														CloseHttpListener();

														NotifyAuthorizationResult(OAuthState.Success, tokenInfo);
												}
												/// fail to get access token
												else
												{
														/// Display complete process in browser
														sendHttpResponse(context, ngResponseString);
														WaitASec();
														CloseHttpListener();

														NotifyAuthorizationResult(OAuthState.Failed_CannotGetAccessToken, tokenInfo);
												}
										}
								}
								catch
								{
										/// Display complete process in browser
										sendHttpResponse(context, ngResponseString);
										WaitASec();
										CloseHttpListener();
										var nullTokenInfo = new Dictionary<string, string>();
										NotifyAuthorizationResult(OAuthState.Failed_Internal, nullTokenInfo);
								}
						}
				}


				/// Stop by getting access token
				private void FinalizeError(HttpListenerContext context, string responseString, OAuthState state)
				{
						sendHttpResponse(context, responseString);
						WaitASec();

						CloseHttpListener();

						var nullTokenInfo = new Dictionary<string, string>();
						NotifyAuthorizationResult(state, nullTokenInfo);
				}


				/// Examine result received from access token url
				private OAuthState checkAuthorizationResponse(HttpResponseMessage response)
				{
						if (response == null)
						{
								return OAuthState.Failed_Internal;
						}
						if (response.IsSuccessStatusCode)
						{
								return OAuthState.Success;
						}

						OAuthState fcsAuthorizationState = OAuthState.Failed_Internal;
						switch (response.StatusCode)
						{
						/// Authentication failed
						case HttpStatusCode.BadRequest:
						case HttpStatusCode.Unauthorized:
								fcsAuthorizationState = OAuthState.Failed_AuthenticationError;
								break;

						/// Server error
						case ((HttpStatusCode)429):  /// Too Many Requests.
						case HttpStatusCode.InternalServerError:
						case HttpStatusCode.NotImplemented:
						case HttpStatusCode.BadGateway:
						case HttpStatusCode.ServiceUnavailable:
						case HttpStatusCode.GatewayTimeout:
						case HttpStatusCode.HttpVersionNotSupported:
								fcsAuthorizationState = OAuthState.Failed_ServerError;
								break;

						/// Cope with proxy
						case HttpStatusCode.UseProxy:
								fcsAuthorizationState = OAuthState.Failed_UseProxy;
								break;
						case HttpStatusCode.ProxyAuthenticationRequired:
								fcsAuthorizationState = OAuthState.Failed_ProxyAuthenticationRequired;
								break;

						default:
								fcsAuthorizationState = OAuthState.Failed_Internal;
								break;
						}
						

						return fcsAuthorizationState;
				}


				/// Notify authorization result
				internal void NotifyAuthorizationResult(OAuthState state, Dictionary<string, string> tokenInfo)
				{
						// The handler is read twice; removing the last handler on another thread
						// between the check and the call would throw.
						if (AuthorizeCompleted != null)
						{
								AuthorizeCompleted(this, 
										new AuthorizeCompletedEventArgs()
										{
												State = state,
												TokenInfo = tokenInfo,
										}
								);
						}
				}


				/// Decode URI
				internal static Dictionary<string, string> DecodeAuthUrl(Uri uri)
				{
						var formDecoedDic = new Dictionary<string, string>();

						/// https://example.net/callback?code=xxxxxxxxxxxxxx&state=xxxxxxxxxxxxxx
						var authorizationCodeQuery = Xamarin.Utilities.WebEx.FormDecode(uri.Query);
						if (authorizationCodeQuery.Count > 0)
						{
								foreach (var s in authorizationCodeQuery)
								{
										// Dictionary.Add throws if the same key appears in both
										// the query and the fragment.
										formDecoedDic.Add(s.Key, s.Value);
								}
						}

						/// https://example.net/callback#access_token=xxxxxxxxxxxxxx&state=xxxxxxxxxxxxxx
						var authorizationCodeFragment = Xamarin.Utilities.WebEx.FormDecode(uri.Fragment);
						if (authorizationCodeFragment.Count > 0)
						{
								foreach (var s in authorizationCodeFragment)
								{
										formDecoedDic.Add(s.Key, s.Value);
								}
						}

						return formDecoedDic;
				}


				/// Get Access token
				internal static async Task<IDictionary<string, string>> GetAccessToken(WebAuthenticator auth, Dictionary<string, string> data)
				{
						/// If you already get access token
						if (data.ContainsKey(KEY_ACCESS_TOKEN))
						{
								return data;
						}
						/// Request on the basis of Authorization Code : In the case of OAuth2
						else if (data.ContainsKey(KEY_AUTHORIZATION_CODE))
						{
								var authorization_code = data[KEY_AUTHORIZATION_CODE];
								return await (auth as OAuth2Authenticator).RequestAccessTokenAsync(authorization_code)
										.ConfigureAwait(false);
						}
						/// Request on the basis of Verifier : In the case of OAuth1
						else if (data.ContainsKey(KEY_OAUTH_VERIFIER))
						{
								var oauth_verifier = data[KEY_OAUTH_VERIFIER];
								return await (auth as OAuth1Authenticator).RequestAccessTokenAsync(oauth_verifier)
										.ConfigureAwait(false);
						}

						return null;
				}


				/// Notify redirect uri for unsupported platform
				public static void NotifyOAuthRedirected(string url)
				{
				}


				[DataContract]
				public class GetAccessTokenResponse
				{
						[DataMember]
						public string access_token { get; set; }

						[DataMember]
						public string token_type { get; set; }

						[DataMember]
						public string account_id { get; set; }

						[DataMember]
						public string uid { get; set; }

						[DataMember]
						public string refresh_token { get; set; }

						[DataMember]
						public string scope { get; set; }

						[DataMember]
						public string user_id { get; set; }
				}


				/// Random url-safe string
				public static string RandomDataBase64url(uint length)
				{
						using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
						{
								byte[] bytes = new byte[length];
								rng.GetBytes(bytes);
								return Base64urlencodeNoPadding(bytes);
						}
				}

				public static string Base64urlencodeNoPadding(byte[] buffer)
				{
						// Example: bytes FB FF become "+/8=" in Base64 and then "-_8" once made
						// url-safe and stripped of padding.
						string base64 = Convert.ToBase64String(buffer);

						/// Make it url safe
						base64 = base64.Replace("+", "-");
						base64 = base64.Replace("/", "_");

						// Strip padding
						base64 = base64.Replace("=", "");

						return base64;
				}
		}
}
