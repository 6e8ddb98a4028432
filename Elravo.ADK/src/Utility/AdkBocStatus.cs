namespace Elravo.ADK.Utility
{
    /// <summary>
    /// 端末のBOCの状態
    /// </summary>
    public enum AdkBocStatus
    {
        /// <summary>
        /// BOC機能 初期化中
        /// </summary>
        Initializing,
        /// <summary>
        /// BOC機能 未登録
        /// </summary>
        Unregistered,
        /// <summary>
        /// BOC機能 登録済み
        /// </summary>
        Registered,
        /// <summary>
        /// BOC機能 通信エラー(登録前)
        /// </summary>
        ConnectionErrorOnUnregistered,
        /// <summary>
        /// BOC機能 通信エラー(登録後)
        /// </summary>
        ConnectionErrorOnRegistered,

        /// <summary>
        /// 時刻異常
        /// </summary>
        ClockError,

        /// <summary>
        /// 有効期限切れ
        /// </summary>
        ExpirationError,

        /// <summary>
        /// BOC機能 内部エラー
        /// </summary>
        InternalErrorOnUnregistered,
        /// <summary>
        /// BOC機能 内部エラー (登録後)
        /// </summary>
        InternalErrorOnRegistered,

        /// <summary>
        /// BOC機能 DNSエラー
        /// </summary>
        DnsErrorOnUnregistered,
        /// <summary>
        /// BOC機能 DNSエラー(登録済み)
        /// </summary>
        DnsErrorOnRegistered,
    }
}
