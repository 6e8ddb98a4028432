namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// ImportWorkflowState.
    /// Use multi-response in form of simple value object. 
    /// 
    /// 結果設定の値
    /// </summary>
    public enum ImportWorkflowState
    {
        /// <summary>
        /// The Success
        /// </summary>
        Success = 0,

        /// <summary>
        /// InvalidWorkflowJob.
        /// 
        /// ワークフローObject設定エラー
        /// </summary>
        InvalidWorkflowJob,

        /// <summary>
        /// AlreadyImportedJob.
        /// 
        /// 同じワークフロー設定が登録済みである
        /// </summary>
        AlreadyImportedJob,

        /// <summary>
        /// SaveWorkflow failure.
        /// 
        /// 保存ワークフロー設定エラーで登録できなかった場合のエラー
        /// </summary>
        SaveWorkflowFailure,
        Error = 4,
    }
}
