namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// QueryServiceについて状態遷移を取りたい場合に
    /// Query_Executionに設定する値
    /// </summary>
    public enum QueryState
    {
        /// <summary>
        /// Only Success is 0; every other value is a failure.
        /// </summary>
        Success = 0,
        ErrorOthers = 1,
        ErrorUnavaliableFunction = 2,
        ErrorInvalidParam = 3,
        /// <summary>
        /// Another application holds the device connection.
        /// </summary>
        OtherAppliConnection = 4,

        //装置との通信以外のエラー
        ErrorBridgeHasProblem = 5,
        ERR_TIMEOUT = 6,
        // Named by Elravo.ADK (037/048) and not held above
        ERR_BUSY = 7,
        ERR_OTHER = ErrorOthers,
        ERR_PARAM = ErrorInvalidParam,
        ERR_UNSUPPORTED = ErrorUnavaliableFunction,
        NO_ERR = Success,

    }
}
