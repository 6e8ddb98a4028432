namespace Elravo.ADK.Utility
{
    /// <summary>
    /// BOC機能に関する操作のResult
    /// </summary>
    public enum AdkBocResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 通信エラー
        /// </summary>
        ErrorNetworkFailed,

        /// <summary>
        /// get失敗
        /// </summary>
        ErrorRequestNoSuchName,

        /// <summary>
        /// 内部エラー
        /// </summary>
        ErrorInternal,

        /// <summary>
        /// 不明な通信エラー
        /// </summary>
        UnknownNetworkFailed,

        /// <summary>
        /// 不明な内部エラー
        /// </summary>
        UnknownInternal,
    }
}
