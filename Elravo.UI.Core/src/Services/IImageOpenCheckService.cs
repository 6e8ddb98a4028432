namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// UIレイヤで規定する形式かどうかを判定するインターフェース
    /// </summary>    
    public interface IImageOpenCheckService
    {
        /// <summary>
        /// アプリケーションで開くことができるか判定する
        /// </summary>
        /// <param name="filePath">判定対象のファイルパス</param>
        /// <returns>アプリケーションで開くことができるか。</returns>
        bool CanOpen(string filePath);
    }
}
