namespace Elravo.UI.PushWorkflow
{
    /// <summary>
    /// ワークフローサービスのステータス
    /// </summary>
    public enum WorkflowServiceStatus : byte
    {
        /// <summary>
        /// 正常終了。
        /// </summary>
        Success = 0x00,

        /// <summary>
        /// サービス実行に失敗しました。
        /// </summary>
        ErrorGeneral = 0x80,

        /// <summary>
        /// ワークフローデータが見つかりませんでした。
        /// </summary>
        ErrorNotFoundItem = 0x81,

        /// <summary>
        /// 前処理に失敗しました。
        /// </summary>
        ErrorPreexecution = 0x82,

        /// <summary>
        /// プロトコルにエラーがありました。
        /// </summary>
        ErrorInvalidProtocol = 0xC0,

        /// <summary>
        /// サービス接続に失敗しました。
        /// </summary>
        ErrorConnectionFailure = 0xC2,

        /// <summary>
        /// サービスが見つかりません。
        /// </summary>
        ErrorServiceNotFound = 0xC1,
    }
}
