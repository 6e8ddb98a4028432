namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// Indicates cause of error
    /// </summary>
    public enum QuerySDKErrorType
    {
        #region QuerySDKErrorType
        /// <summary>
        /// Cause of error was failure in communication with the device
        /// </summary>
        FailedToCommunicate = 0,

        /// <summary>
        /// Cause of error was communication failure because device is already connected by other application or EssentialKit
        /// </summary>
        FailedToCommunicateBecauseAnotherApplicationIsCommunicating,

        /// <summary>
        /// Cause of error was communication is canceled
        /// </summary>
        Canceled,
        #endregion QuerySDKErrorType
    }
}
