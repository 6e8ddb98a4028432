/*
 * Carries the new access token that StorageServiceBase.RefreshAccessToken passes to its
 * AccessTokenRenewed event after a successful refresh.
 */
using System;

namespace WebStorageService
{
    /// <summary>
    /// アクセストークンが更新されたときに発生するイベント
    /// </summary>
    public class AccessTokenRenewedEventArgs : EventArgs
    {
        /// <summary>
        /// 更新されたアクセストークン
        /// </summary>
        public string AccessToken { get; }
        public AccessTokenRenewedEventArgs(string token)
        {
            AccessToken = token;
        }
    }
}
