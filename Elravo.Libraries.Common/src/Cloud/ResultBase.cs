using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Cloud
{
    public class ResultBase
    {
        public ElravoErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// ErrorInfo must stay non-null after construction, because IsSuccess reads its code
        /// without a check.
        /// </summary>
        public bool IsSuccess => ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Success;

        /// <summary>
        /// Passing no code, or null, gives a success result.
        /// </summary>
        public ResultBase(ElravoCoreErrorCode? errorCode = null)
        {
            ErrorInfo = new ElravoErrorInfo(errorCode ?? ElravoCoreErrorCode.Success);
        }
    }

    public class OAuthResult : ResultBase
    {
        public string RefreshToken { get; set; }

        public string AccessToken { get; set; }

        public string DisplayName { get; set; }

        public OAuthResult(ElravoCoreErrorCode? errorCode = null) : base(errorCode)
        {
        }

        /// <summary>
        /// The sign-in library's result (MSAL's AuthenticationResult for the Microsoft Graph wrappers); its token and
        /// account name fill AccessToken and DisplayName.
        /// </summary>
        public OAuthResult(dynamic authenticationResult, ElravoCoreErrorCode? errorCode) : base(errorCode)
        {
            this.authenticationResult = authenticationResult;
            AccessToken = authenticationResult?.AccessToken;
            DisplayName = authenticationResult?.Account?.Username;
        }

        public dynamic authenticationResult { get; }

        /// <summary>
        /// A result told by flags: success, else cancelled by the user, else a failure with the description given.
        /// </summary>
        public OAuthResult(bool isSuccess, bool isCancelled, string accessToken, string description)
            : base(isSuccess ? ElravoCoreErrorCode.Success : isCancelled ? ElravoCoreErrorCode.CANCELLED_BY_USER : ElravoCoreErrorCode.UnknownError)
        {
            AccessToken = accessToken;
            if (!isSuccess)
            {
                ErrorInfo = new ElravoErrorInfo(ErrorInfo.ElravoCoreErrorCode, description);
            }
        }
    }
}
