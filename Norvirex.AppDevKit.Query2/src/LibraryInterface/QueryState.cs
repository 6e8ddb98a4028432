namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// Indicates result of communication and error
    /// </summary>
    public enum QueryState
    {
        #region QueryState
        /// <summary>
        /// Query is executed normally and all required data can be got 
        /// </summary>
        Success = 0,

        /// <summary>
        /// Any error other than the followings
        /// </summary>
        ErrorOthers = 1,

        /// <summary>
        /// Query is requested for an unsupported function
        /// </summary>
        ErrorUnavaliableFunction = 2,

        /// <summary>
        /// Invalid parameter is given to "Query"
        /// </summary>
        ErrorInvalidParam = 3,

        /// <summary>
        /// Device is already connected by other application or EssentialKit 
        /// </summary>
        OtherAppliConnection = 4,

        /// <summary>
        /// A problem regarding BridAbility® (USB to Web Service [HTTP] Bridge function) has occurred
        /// </summary>
        ErrorBridgeHasProblem = 5,
        #endregion QueryState
    }
}
