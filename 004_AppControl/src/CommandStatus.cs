namespace AppControl
{
    /// <summary>
    /// The status that can be used in this system
    /// </summary>
    public enum CommandStatus : byte
    {
        /// <summary>
        /// Success: Processing completion
        /// </summary>
        Success = 0x00,

        /// <summary>
        /// Status of service-dependent: This value of status can be used as status 
        /// service-dependent that defines existing command extension
        /// </summary>
        Status_ServiceDependent = 0x40,

        /// <summary>
        /// Error: Error has occurred.
        /// This value is used as status when command execution has failed and outputs error message within Content.
        /// </summary>
        Error = 0x80,

        /// <summary>
        /// Error of service-independent: This value is used as status where error 
        /// that can occur regardless of a kind of service service-independently occurs.
        /// </summary>
        Error_ServiceIndependent = 0xBF,
        /// <summary>
        /// Invalid protocol: Invalid command format request was detected
        /// </summary>
        ErrorInvalidProtocol = 0xC0,

        /// <summary>
        /// Connection failure: Connection with Server is failed 
        /// </summary>
        ErrorConnectionFailure = 0xC2,

        /// <summary>
        /// Service not found: The corresponding Service in the destination has 
        /// been detected that it does not exist
        /// </summary>
        ErrorServiceNotFound = 0xC1
    }

    /// <summary>
    /// Byte constants that mirror the CommandStatus values for code that handles raw status bytes;
    /// both sets must stay in step.
    /// </summary>
    public static class CommonStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const byte SUCCESS = 0x00;

        /// <summary>
        /// ステータス
        /// </summary>
        public const byte STATUS__SERVICE_DEPENDENT = 0x40;

        /// <summary>
        /// エラー
        /// </summary>
        public const byte ERROR = 0x80;
        /// <summary>
        /// エラー：service-independent
        /// </summary>
        public const byte ERROR__SERVICE_INDEPENDENT = 0xBF;
        /// <summary>
        /// エラー：不正プロトコル
        /// </summary>
        public const byte ERROR_INVALID_PROTOCOL = 0xC0;
        /// <summary>
        /// エラー：サービスなし
        /// </summary>
        public const byte ERROR_SERVICE_NOT_FOUND = 0xC1;
        /// <summary>
        /// エラー：コネクト失敗
        /// </summary>
        public const byte ERROR_CONNECTION_FAILURE = 0xC2;
    }
}
