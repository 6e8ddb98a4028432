namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// Canceled is kept apart from the two communication failures.
    /// </summary>
    public enum QuerySDKErrorType
    {
        /// <summary>
        /// 装置と通信ができていない
        /// </summary>
        FailedToCommunicate,

        /// <summary>
        /// 別アプリケーションが通信しているため占有が行えなかった
        /// 使用中を表す
        /// </summary>
        FailedToCommunicateBecauseAnotherApplicationIsCommunicating,

        /// <summary>
        /// キャンセル処理を行った
        /// </summary>
        Canceled
    }
}
