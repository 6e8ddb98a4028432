namespace Elravo.Libraries.Common.Cloud
{
	/// <summary>
	/// 初期化結果
	/// </summary>
	public class InitializeResult
	{
		/// <summary>
		/// リフレッシュトークン
		/// </summary>
		public string RefreshToken { get; private set; }

		/// <summary>
		/// アクセストークン
		/// </summary>
		public string AccessToken { get; private set; }

		/// <summary>
		/// クラウドストレージサービスの表示名
		/// </summary>
		public string DisplayName { get; private set; }

		/// <summary>
		/// 認証に成功しているかどうか
		/// </summary>
		public bool IsSuccess => this.RefreshToken != null && this.AccessToken != null && this.DisplayName != null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="refreshToken">リフレッシュトークン</param>
		/// <param name="accessToken">アクセストークン</param>
		/// <param name="displayName">クラウドストレージサービスの表示名</param>
		internal InitializeResult(string refreshToken, string accessToken, string displayName)
		{
			// Any of the three values may be null; IsSuccess is true only when all three are
			// non-null, so a partial sign-in counts as failed.
			this.RefreshToken = refreshToken;
			this.AccessToken = accessToken;
			this.DisplayName = displayName;
		}
	}
}
