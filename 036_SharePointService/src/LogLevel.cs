namespace SharePointService
{
    /// <summary>
    /// ログの出力設定を管理するクラス
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// No Log
        /// </summary>
        None = 0,
        /// <summary>
        /// メソッド開始・終了ログ
        /// </summary>
        MethodTrace = 1,
        /// <summary>
        /// ユーザー非公開ログ
        /// </summary>
        Debug,
        /// <summary>
        /// 解析用ログ
        /// </summary>
        Analysis = 4,
        /// <summary>
        /// 重大なエラー
        /// </summary>
        Critical = 8
    }
}
