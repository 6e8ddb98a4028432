/*
 * Mac implementation of the update check that never finds an update: the check completes at once
 * with a result that has no URL, and Update does nothing.
 */
using Elravo.UI.Core.Services;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// アプリケーション自体の最新バージョンを確認するサービスのMac向けスタブ実装です。
    /// </summary>
    public class AppUpdateService : IAppUpdateService
    {
        /// <summary>
        /// 新規アイテムを初期化します
        /// </summary>
        public AppUpdateService()
        {
        }

        /// <summary>
        /// 更新可能かチェックします、URLがなければ更新不要
        /// </summary>
        /// <returns>情報のあるサイト</returns>
        public Task<CheckUpdateResult> CheckUpdateExists()
        {
            // A null URL in the result means no update is needed.
            return Task.FromResult(new CheckUpdateResult(null));
        }

        /// <summary>
        /// 更新を行います(本実装では何も行いません)
        /// </summary>
        /// <param name="url">urlに移動</param>
        public void Update(string url, bool bExeIps = true)
        {
            
        }
    }
}
