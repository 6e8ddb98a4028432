namespace WebStorageService
{
    /// <summary>
    /// Specify the information necessary to create a storage service instance.
    /// </summary>
    public class WebStorageServiceInfo : WebServiceInfo
    {
        /// <summary>
        /// Specify the storage service provider to use.
        /// </summary>
        public StorageServiceKind Kind { get; }

        /// <summary>
        /// Constructor to initialize configuration parameters.
        /// </summary>
        /// <param name="kind">Storage service provider to use.</param>
        /// <param name="clientId">Client ID issued for Oauth.</param>
        /// <param name="clientSecret">ClientSecret issued for Oauth.</param>
        /// <param name="redirectURL">Redirect URL to return the authentication result in Oauth.</param>
        /// <param name="refreshToken">Refresh token to update authentication.</param>
        /// <param name="accessToken">Access token to request.</param>
        public WebStorageServiceInfo(StorageServiceKind kind, string clientId, string clientSecret, string redirectURL,
            string refreshToken = null, string accessToken = null)            
        {
            // Only the provider kind is defined here; the remaining credentials are stored on the
            // base class fields. The refresh and access tokens default to null when not supplied.
            Kind = kind;
            ClientId = clientId;
            ClientSecret = clientSecret;
            RedirectURL = redirectURL;
            RefreshToken = refreshToken;
            AccessToken = accessToken;
        }
    }
}
