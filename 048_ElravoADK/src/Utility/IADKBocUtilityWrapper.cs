namespace Elravo.ADK.Utility
{
    /// <summary>
    /// Success is 0 and the other values follow in declaration order. Inserting a member renumbers
    /// every member after it, which matters wherever these values are stored or compared as
    /// numbers.
    /// </summary>
    public enum AdkBocResult
    {
        Success = 0,
        ErrorNetworkFailed,
        ErrorRequestNoSuchName,
        ErrorInternal,
        UnknownNetworkFailed,//不明なネットワーク障害
        UnknownInternal,     //サーバ内部エラー
    }

    /// <summary>
    /// Initializing is 0, so a default AdkBocStatus reads as Initializing. The connection, internal
    /// and DNS errors come in pairs that keep whether the device was registered.
    /// </summary>
    public enum AdkBocStatus
    {
        /// <summary>
        /// 初期化中
        /// </summary> 
        Initializing = 0,
        /// <summary>
        /// 未登録
        /// </summary>
        Unregistered,
        /// <summary>
        /// 登録済み
        /// </summary> 
        Registered,
        /// <summary>
        /// 通信エラー(未登録)
        /// </summary>
        ConnectionErrorOnUnregistered,
        /// <summary>
        /// 通信エラー(登録済み)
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

        //一般エラー
        /// <summary>
        /// 回復不能なエラー(未登録)
        /// </summary>
        InternalErrorOnUnregistered,
        /// <summary>
        /// 回復不能なエラー(登録済み)
        /// </summary>
        InternalErrorOnRegistered,
        /// <summary>
        /// DNSエラー(未登録)
        /// </summary>
        DnsErrorOnUnregistered,
        /// <summary>
        /// DNSエラー(登録済み)
        /// </summary>
        DnsErrorOnRegistered,
    }
}
