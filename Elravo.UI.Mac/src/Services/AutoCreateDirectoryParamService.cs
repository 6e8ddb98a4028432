using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// ファイル保存先に存在しないディレクトリの指定があった時に自動で作成する機能のMac向けスタブ実装です。
    /// </summary>
    public class AutoCreateDirectoryParamService : IAutoCreateDirectoryParamService
    {
        /// <summary>
        /// 指定したフォルダが存在しない場合に自動で作成するかどうかを表すBool値を戻す
        /// </summary>
        /// <returns>TRUE：自動で作成、FALSE：自動で作成しない</returns>
        public bool AutoCreateDirectory { get => false; }
    }
}
