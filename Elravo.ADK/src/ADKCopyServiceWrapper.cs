using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Copy;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK
{
    /// <summary>
    /// Copy Service ラッパー
    /// </summary>
    public class ADKCopyServiceWrapper : IADKCopyServiceWrapper
    {
        // Copy Service 本体
        private CopyService copyService;

        /// <summary>
        /// copyServiceのCancel
        /// </summary>
        public void Cancel()
        {
            // All members need CreateService to have run first; before that copyService is null.
            this.copyService.Cancel();
        }

        /// <summary>
        /// copyServiceのCancel非同期部
        /// </summary>
        /// <returns>Task</returns>
        public async Task CancelAsync()
        {
            // Completes when the kit cancel task completes; nothing is caught here.
            await this.copyService.CancelAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// copyServiceのContinue
        /// </summary>
        /// <param name="continueOption">継続方法</param>
        /// <param name="operationId">オペレーションID</param>
        public void Continue(BrUserOption continueOption, int operationId)
        {
            // The operationId is passed unchanged and picks the operation that the option applies
            // to.
            this.copyService.Continue(continueOption, operationId);
        }

        /// <summary>
        /// コピーを開始する
        /// </summary>
        /// <param name="ioCopy">コピー設定</param>
        /// <param name="statusCallback">API 実行中のイベントを受け取るコールバック。必須</param>
        /// <param name="exceptionCallback">API 実行中の例外を受け取るコールバック。必須</param>
        /// <returns>Task</returns>
        public async Task CopyAsync(
            BrIoCopy ioCopy,
            Action<BrSerioEvent> statusCallback,
            Action<BrSerioEventException> exceptionCallback)
        {
            // Both callbacks are required by the kit call and are passed on without a null check.
            await this.copyService.Copy(
                ioCopy,
                statusCallback,
                exceptionCallback).ConfigureAwait(false);
        }

        /// <summary>
        /// copyServiceのDeleteSessionのラップメソッド.
        /// </summary>
        /// <returns>Task</returns>
        public async Task DeleteSessionAsync()
        {
            // Ends the kit session; its failures reach the caller unchanged.
            await this.copyService.DeleteSession().ConfigureAwait(false);
        }

        /// <summary>
        /// GetCopyCapabilityを呼び出しコピー情報を取得する
        /// </summary>
        /// <returns>コピー機能情報</returns>
        public async Task<BrCopyCapability> GetCopyCapabilityAsync()
        {
            // The capability from the kit is returned unchanged; conversion happens in the caller.
            return await this.copyService.GetCopyCapability().ConfigureAwait(false);
        }

        /// <summary>
        /// CreateService
        /// </summary>
        /// <param name="authority">接続先</param>
        /// <param name="trueIfSecure">証明書検査をするかどうか</param>
        public void CreateService(string authority, bool trueIfSecure)
        {
            // trueIfSecure sets whether the certificate is checked; each call replaces the
            // previous service.
            this.copyService = new CopyService(authority, trueIfSecure);
        }
    }
}
