/*
 * Builds a TokenInfo from the key-value reply of an OAuth exchange, choosing keys by OAuth
 * version. InitializeAsync calls CreateTokenInfo with OAuth2 after a successful authorization and
 * copies both tokens into the service.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    /// <summary>
    /// OAuth認証した際のトークン情報を格納するクラス
    /// </summary>
    public class TokenInfo
    {
        private static readonly string KEY_OAUTH1_OAUTH_TOKEN = "oauth_token";
        private static readonly string KEY_OAUTH2_ACCESS_TOKEN = "access_token";
        private static readonly string KEY_OAUTH2_REFRESH_TOKEN = "refresh_token";

        /// <summary>
        /// 認証したアカウントのアクセストークン
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 認証したアカウントの更新トークン
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// 認証情報の取得
        /// </summary>
        /// <param name="version">OAuthバージョン情報</param>
        /// <param name="dic">情報を格納した辞書。取得に失敗したキーはnull</param>
        /// <returns>成功した場合はTokenInfo。失敗した場合はnull</returns>
        internal static TokenInfo CreateTokenInfo(AuthController.OAuthVersion version, Dictionary<string, string> tokenResult)
        {
            // For OAuth1, only oauth_token is read, into AccessToken, and RefreshToken stays null.
            if (version == AuthController.OAuthVersion.OAuth1)
            {
                if (tokenResult != null && tokenResult.ContainsKey(KEY_OAUTH1_OAUTH_TOKEN))
                    return new TokenInfo
                    {
                        AccessToken = tokenResult[KEY_OAUTH1_OAUTH_TOKEN],
                    };
            }
            else if (version == AuthController.OAuthVersion.OAuth2)
            {
                // For OAuth2, access_token is required and refresh_token is optional. A reply
                // without refresh_token gives a TokenInfo whose RefreshToken is null.
                if (tokenResult != null && tokenResult.ContainsKey(KEY_OAUTH2_ACCESS_TOKEN))
                {
                    var info = new TokenInfo() { AccessToken = tokenResult[KEY_OAUTH2_ACCESS_TOKEN] };
                    if (tokenResult.ContainsKey(KEY_OAUTH2_REFRESH_TOKEN))
                    {
                        info.RefreshToken = tokenResult[KEY_OAUTH2_REFRESH_TOKEN];
                    }
                    return info;
                }
            }

            // A null dictionary, a missing required key or any other version all end here with
            // null.
            return null;
        }
    }
}
