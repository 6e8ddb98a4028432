namespace WebStorageService
{
    /// <summary>
    /// 認証に使用するアプリケーション情報を格納するクラス
    /// </summary>
    public class WebServiceInfo
    {
        /// <summary>
        /// CientID
        /// </summary>
        public string ClientId { get; protected set; }

        /// <summary>
        /// アプリケーションシークレット
        /// </summary>
        public string ClientSecret { get; protected set; }

        /// <summary>
        /// 更新トークン
        /// </summary>
        public string RefreshToken { get; protected set; }

        /// <summary>
        /// アクセストークン
        /// </summary>
        public string AccessToken { get; protected set; }

        /// <summary>
        /// リダイレクトURI
        /// </summary>
        public string RedirectURL { get; protected set; }
    }
}
