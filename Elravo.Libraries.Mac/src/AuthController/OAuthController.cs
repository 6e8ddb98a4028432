using System.Net.Http;
using System.Threading;
using Xamarin.Auth;
using Newtonsoft.Json;

namespace AuthController {
	/// <summary>OAuth version</summary>
	public enum OAuthVersion {
		/// <summary>OAuth 1.0</summary>
		OAuth1,
		/// <summary>OAuth 2.0</summary>
		OAuth2
	}

	/// <summary>OAuth state result</summary>
	/// <remarks>See <see cref="AuthController.OAuthController.OAuthStateString"/> for the message</remarks>
	public enum OAuthState {
		/// <summary>Success</summary>
		Success,
		/// <summary>Failed</summary>
		Failed,

		/// <summary>Failed : Authentication was cancelled</summary>
		Cancel_AuthenticationCancel,

		/// <summary>Failed : Not OAuth2 Parameter</summary>
		Failed_NotOAuth2,

		/// <summary>Failed : Cannot listen a redirect port</summary>
		Failed_CannotListenRedirect,
		/// <summary>Failed : Timeout to redirect</summary>
		Failed_TimeoutRedirect,
		/// <summary>Failed : Invalid redirection ( state not match )</summary>
		Failed_InvalidRedirect,

		/// <summary>Failed : Timeout for http request</summary>
		Failed_TimeoutHttpRequest,

		/// <summary>Failed : Cannot get access token</summary>
		Failed_CannotGetAccessToken,

		/// <summary>Failed : Internal Error</summary>
		Failed_Internal,

		/// <summary>Failed : Authentication Error</summary>
		Failed_AuthenticationError,
		/// <summary>Failed : Protocol error like a 40x or 50x response</summary>
		Failed_ServerError,
		/// <summary>Failed : To use Proxy </summary>
		Failed_UseProxy,
		/// <summary>Failed : authentication is required for proxy</summary>
		Failed_ProxyAuthenticationRequired
	}

}
