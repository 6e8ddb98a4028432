/*
 * Declares the sign-in and account contract that storage and note services share, the enums naming
 * the supported services, and ResultCode, the status carried by results.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace WebStorageService
{
    public interface IWebService
    {
        /// <summary>
        /// start authenticating process
        /// </summary>
        void InitializeAsync(object ui, Action<Result<TokenInfo>> initializeCallback);

        void CancelInitializeAsync();

        void SetCustomRedirectHtml(string redirectHtml);
        void SetCustomNGRedirectHtml(string redirectHtml);
        void SetCustomCancelRedirectHtml(string redirectHtml);
        /// <summary>
        /// Raised on access token renewal, so subscribers can learn of the new token.
        /// </summary>
        event EventHandler<AccessTokenRenewedEventArgs> AccessTokenRenewed;
        /// <summary>
        /// The token defaults to CancellationToken.None, so callers may omit it.
        /// </summary>
        Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken = default(CancellationToken));
    }

    public enum StorageServiceKind
    {
        GoogleDrive,
        OneDrive,
        Dropbox
    }
    public enum NoteServiceKind
    {
        Evernote,
    }
    /// <summary>
    /// Members take consecutive values from zero, so Success is 0, which is also the enum's default
    /// value.
    /// </summary>
    [Flags]
    public enum ResultCode
    {
        Success,
        Cancel,
        /// <summary>
        /// The Cancel_ and Error_ prefixes group each specific code under its general Cancel or
        /// Error kind.
        /// </summary>
        Cancel_AuthenticationCancel,
        Error,
        Error_ServiceNotInitialized,
        Error_ItemNotFound,
        Error_InvalidParameterRequested,
        Error_InvalidAPIVersionDetected,
        Error_RateLimitReached,
        Error_ServiceSystemError,
        Error_NotOAuth2,
        Error_CannotListenRedirect,
        Error_TimeoutRedirect,
        Error_InvalidRedirect,
        Error_TimeoutHttpRequest,
        Error_CannotGetAccessToken,
        Error_Internal,
        Error_InvalidAccessToken,
        Error_CannotConnect,
        Error_UseProxy,
        Error_ProxyAuthenticationRequired,
        Error_ServerError,
        Error_AuthenticationError,
        Error_ServerErrorInsufficientSpace,
        Error_FileSizeTooLarge,
        /// <summary>
        /// The only code outside those prefixes; it is for a server reporting that the item already
        /// exists.
        /// </summary>
        ServerError_AlreadyHasItem,
    }
}
