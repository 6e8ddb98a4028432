using System.Net;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.Cloud
{
	/// <summary>
	/// クラウドストレージへアクセスするためのラッパー生成に必要な情報
	/// </summary>
	public class WebStorageServiceParameter
	{
		/// <summary>
		/// クラウドサービスタイプ
		/// </summary>
		public CloudServiceType CloudServiceType { get; private set; }

		/// <summary>
		/// クライアントID
		/// </summary>
		public string ClientId { get; private set; }

		/// <summary>
		/// クライアントシークレット
		/// </summary>
		public string ClientSecret { get; private set; }

		/// <summary>
		/// リダイレクトURL
		/// </summary>
		public string RedirectUrl { get; private set; }

		/// <summary>
		/// カスタムリダイレクトHTML（OK時)
		/// </summary>
		public string CustomRedirectHTML { get; private set; }

		/// <summary>
		/// カスタムリダイレクトHTML（NG時)
		/// </summary>
		public string CustomNGRedirectHTML { get; private set; }

		/// <summary>
		/// カスタムリダイレクトHTML（キャンセル時)
		/// </summary>
		public string CustomCancelRedirectHTML { get; private set; }

		/// <summary>
		/// リフレッシュトークン
		/// </summary>
		public string RefreshToken { get; private set; }

		/// <summary>
		/// アクセストークン
		/// </summary>
		public string AccessToken { get; private set; }

		/// <summary>
		/// プロキシ情報
		/// </summary>
		/// <remarks>ディフォルト設定はProxy未使用(null)となる</remarks>
		public IWebProxy WebProxy { get; private set; }

		/// <summary>
		/// UI情報
		/// </summary>
		/// <remarks>ディフォルト設定はnull</remarks>
		public object UIContext { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cloudServiceType">クラウドサービスタイプ</param>
		/// <param name="clientId">APIを使う際のId</param>
		/// <param name="clientSecret">APIのシークレットキー</param>
		/// <param name="redirectUrl">リダイレクト先のURL</param>
		/// <param name="customRedirectHTML">リダイレクトをHTMLを自前で作成する場合のHTML(OK時)</param>
		/// <param name="customNGRedirectHTML">リダイレクトをHTMLを自前で作成する場合のHTML(NG時)</param>
		/// <param name="customCancelRedirectHTML">リダイレクトをHTMLを自前で作成する場合のHTML(キャンセル時)</param>
		/// <param name="refreshToken">認証時に取得したリフレッシュトークン</param>
		/// <param name="accessToken">認証時に取得したアクセストークン</param>
		/// <param name="webProxy">プロキシ情報</param>
		/// <param name="uiContext">UI情報</param>
		public WebStorageServiceParameter(
			CloudServiceType cloudServiceType,
			string clientId,
			string clientSecret,
			string redirectUrl,
			string customRedirectHTML,
			string customNGRedirectHTML,
			string customCancelRedirectHTML,
			string refreshToken,
			string accessToken,
			IWebProxy webProxy = null,
			object uiContext = null)
		{
			// All values are set once here and have private setters, so an instance does not
			// change after it is built.
			this.CloudServiceType = cloudServiceType;
			this.ClientId = clientId;
			this.ClientSecret = clientSecret;
			this.RedirectUrl = redirectUrl;
			// The three custom HTML pages are for OK, NG and cancel; each may be null when the
			// platform has not registered a redirect HTML handler.
			this.CustomRedirectHTML = customRedirectHTML;
			this.CustomNGRedirectHTML = customNGRedirectHTML;
			this.CustomCancelRedirectHTML = customCancelRedirectHTML;
			// The refresh and access tokens are the ones passed to the provider's constructor;
			// both default to null when the caller supplies none.
			this.RefreshToken = refreshToken;
			this.AccessToken = accessToken;
			// A null proxy means no proxy is used, and a null UI context is the default when the
			// caller gives none.
			this.WebProxy = webProxy;
			this.UIContext = uiContext;
		}
	}
}
