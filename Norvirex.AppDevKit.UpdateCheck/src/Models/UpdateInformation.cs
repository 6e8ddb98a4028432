/*
 * Holds the outcome of one update check as a result flag, a file URL and a new version, all fixed
 * at construction. The public constructors set the flag to match the case they build.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;

namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    /// <summary>
    /// 更新情報
    /// </summary>
    public class UpdateInformation
    {
        public UpdateCheckResultType Result { get; }

        /// <summary>
        /// 更新するファイルのURL
        /// </summary>
        public string URL { get; }

        /// <summary>
        /// 更新後バージョン
        /// </summary>
        public string NewVersion { get; }
        
        /// <summary>
        /// Builds the no-update case: URL and version are empty strings rather than null.
        /// </summary>
        public UpdateInformation() : this(string.Empty, string.Empty, UpdateCheckResultType.UpdateDoesnotExist)
        {
        }

        /// <summary>
        /// Builds the update case. Any url, even null or empty, still gives UpdateExists, because
        /// the flag depends on which constructor is called and not on the values passed.
        /// </summary>
        public UpdateInformation(string url, string newVersion) : this(url, newVersion, UpdateCheckResultType.UpdateExists)
        {
        }

        /// <summary>
        /// 引数付きコンストラクタ 
        /// </summary>
        /// <param name="url">更新するファイルのURL</param>
        /// <param name="newVersion">更新後バージョン</param>
        /// <param name="type">処理結果</param>
        UpdateInformation(string url, string newVersion, UpdateCheckResultType type)
        {
            URL = url;
            NewVersion = newVersion;
            Result = type;
        }
    }
}
