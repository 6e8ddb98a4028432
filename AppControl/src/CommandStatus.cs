namespace AppControl
{
    /// <summary>
    /// コマンドの実行結果にて使用するステータスのStatus列挙。
    /// 各サービスコマンド間でコード値採用は異なる場合があります。サービス毎の解釈を優先してください。
    /// </summary>
    public enum CommandStatus : byte
    {
        /// <summary>
        /// KIND_RESPONSEの正常。
        /// </summary>
        Success = 0x00,
        /// <summary>
        /// KIND_RESPONSEの正常FBを伴うもの。
        /// </summary>
        Status_ServiceDependent = 0x40,
        /// <summary>
        /// KIND_RESPONSEのエラー。
        /// </summary>
        Error = 0x80,
        /// <summary>
        /// KIND_RESPONSEのエラー。サービス独自のエラー値。
        /// </summary>
        Error_ServiceIndependent = 0xBF,
        /// <summary>
        /// 不正コマンドが送信された時。
        /// </summary>
        ErrorInvalidProtocol = 0xC0,
        /// <summary>
        /// 通信コネクションで直接エラーが起きた場合など。
        /// </summary>
        ErrorConnectionFailure = 0xC2,
        /// <summary>
        /// 指定サービスが見つからない時。
        /// </summary>
        ErrorServiceNotFound = 0xC1,
        /// <summary>
        /// サービス内部でエラーが起きた時。
        /// </summary>
        ErrorInternalError = 0xC3,
    }

    /// <summary>
    /// コマンドの実行結果にて使用するステータスの定数。
    /// 各サービスコマンド間でコード値採用は異なる場合があります。サービス毎の解釈を優先してください。
    /// </summary>
    public static class CommonStatus
    {
        /// <summary>
        /// KIND_RESPONSEの正常。
        /// </summary>
        public const byte SUCCESS = 0x00;
        /// <summary>
        /// KIND_RESPONSEの正常FBを伴うもの。
        /// </summary>
        public const byte STATUS__SERVICE_DEPENDENT = 0x40;
        /// <summary>
        /// KIND_RESPONSEのエラー。
        /// </summary>
        public const byte ERROR = 0x80;
        /// <summary>
        /// KIND_RESPONSEのエラー。サービス独自のエラー値。
        /// </summary>
        public const byte ERROR__SERVICE_INDEPENDENT = 0xBF;

        /// <summary>
        /// 不正コマンドが送信された時。
        /// </summary>
        public const byte ERROR_INVALID_PROTOCOL = 0xC0;
        /// <summary>
        /// 指定サービスが見つからない時。
        /// </summary>
        public const byte ERROR_SERVICE_NOT_FOUND = 0xC1;
        /// <summary>
        /// 通信コネクションで直接エラーが起きた場合など。
        /// </summary>
        public const byte ERROR_CONNECTION_FAILURE = 0xC2;
    }
}
