/*
 * Holds an access and refresh token pair and builds one from the key-value result of an OAuth
 * exchange. For OAuth1, CreateTokenInfo reads only oauth_token. For OAuth2, it reads access_token
 * plus an optional refresh_token. It returns null when the dictionary is null, the required key is
 * absent, or the version is neither. AccessTokenRenewedEventArgs carries a renewed access token to
 * event handlers.
 */
using System;
using System.Collections.Generic;

namespace WebStorageService
{
    public class TokenInfo
    {
        public string AccessToken
        {
            get;
            set;
        }

        public string RefreshToken
        {
            get;
            set;
        }

        readonly static string KEY_OAUTH1_OAUTH_TOKEN = "oauth_token";
        readonly static string KEY_OAUTH2_ACCESS_TOKEN = "access_token";
        readonly static string KEY_OAUTH2_REFRESH_TOKEN = "refresh_token";

        internal static TokenInfo CreateTokenInfo(AuthController.OAuthVersion version, Dictionary<string, string> tokenResult)
        {
            if (version == AuthController.OAuthVersion.OAuth1)
            {
                // An OAuth1 result yields no refresh token, so RefreshToken stays null.
                if (tokenResult != null
                    && tokenResult.ContainsKey(KEY_OAUTH1_OAUTH_TOKEN))
                {
                    return new TokenInfo()
                    {
                        AccessToken = tokenResult[KEY_OAUTH1_OAUTH_TOKEN],
                    };
                }
            }
            else if (version == AuthController.OAuthVersion.OAuth2)
            {
                if (tokenResult != null
                    && tokenResult.ContainsKey(KEY_OAUTH2_ACCESS_TOKEN))
                {
                    var tokenInfo = new TokenInfo();
                    tokenInfo.AccessToken = tokenResult[KEY_OAUTH2_ACCESS_TOKEN];
                    // A missing refresh_token leaves RefreshToken null while still returning the
                    // access token.
                    if (tokenResult.ContainsKey(KEY_OAUTH2_REFRESH_TOKEN))
                    {
                        tokenInfo.RefreshToken = tokenResult[KEY_OAUTH2_REFRESH_TOKEN];
                    }
                    return tokenInfo;
                }
            }

            // Callers get null rather than an exception when the required key is missing.
            return null;
        }
    }

    public class AccessTokenRenewedEventArgs : EventArgs
    {
        public string AccessToken
        {
            get;
        }

        public AccessTokenRenewedEventArgs(string token)
        {
            AccessToken = token;
        }
    }
}
