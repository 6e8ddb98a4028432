namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Stores target folder paths per job id, kept only for push jobs.
    /// </summary>
    public interface IWorkflowBookmarkService
    {
        /// <summary>
        ///     転送先フォルダパスを保持（Push時のみ保持する）
        /// </summary>
        /// <param name="jobId">JobId</param>
        /// <param name="dirPath">フォルダパス</param>
        void SaveDirPath(string jobId, string dirPath);

        /// <summary>
        ///     転送先フォルダパスをロードする
        /// </summary>
        /// <param name="jobId">JobId</param>
        /// <returns>フォルダパス</returns>
        string LoadDirPath(string jobId);

        /// <summary>
        ///     転送先フォルダパスを削除する
        /// </summary>
        /// <param name="jobId">JobId</param>
        void RemoveDirPath(string jobId);
    }
}
