/*
 * Adds the storage kind to the inherited credential fields and fills them all in one constructor.
 * Refresh and access tokens are optional and stay null when omitted. Kind is fixed at construction
 * and decides which service StorageService creates.
 */
using System;
using AuthController;
namespace WebStorageService
{
    /// <summary>
    /// WebStorageService 초기화하기 위한 정보
    /// </summary>
    public class WebStorageServiceInfo : WebServiceInfo
    {
        public StorageServiceKind Kind { get; }
        public WebStorageServiceInfo(StorageServiceKind kind, String clientId, String clientSecret, String redirectURL, String refreshToken = null, String accessToken = null)
        {
            Kind = kind;
            ClientId = clientId;
            ClientSecret = clientSecret;
            RedirectURL = redirectURL;
            RefreshToken = refreshToken;
            AccessToken = accessToken;
        }
    }
}
