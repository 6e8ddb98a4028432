using Norvirex.DataControl;
using System;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    /// <summary>
    /// コピー機能に関するADK Wrapper Interface
    /// </summary>
    public interface IADKCopyServiceWrapper
    {
        /// <summary>
        /// コピー機能を実行
        /// </summary>
        /// <param name="ioCopy">コピー設定</param>
        /// <param name="statusCallback">ステータスコールバック</param>
        /// <param name="exceptionCallback">例外発生時のコールバック</param>
        /// <returns>処理の完了を通知するタスク</returns>
        Task CopyAsync(BrIoCopy ioCopy, Action<BrSerioEvent> statusCallback, Action<BrSerioEventException> exceptionCallback);


        /// <summary>
        /// 処理継続の選択結果をセットする。
        /// </summary>
        /// <param name="continueOption">デバイスから通知された予測可能な処理継続の選択肢の１つ</param>
        /// <param name="operationId">コールバックで通知した処理ID</param>
        void Continue(BrUserOption continueOption, int operationId);

        /// <summary>
        /// 制御を中止する。
        /// </summary>
        void Cancel();

        /// <summary>
        /// 制御を中止する。
        /// </summary>
        Task CancelAsync();

        /// <summary>
        /// 現在実行中のコピー命令を削除する
        /// </summary>
        Task DeleteSessionAsync();

        /// <summary>
        /// コピー機能に関する情報を取得
        /// </summary>
        /// <returns>コピー機能サポート情報</returns>
        Task<BrCopyCapability> GetCopyCapabilityAsync();

        /// <summary>
        /// ADKサービスインスタンスを作成する
        /// </summary>
        /// <param name="authority">IP Address</param>
        /// <param name="trueIfSecure">AVAHI通信をセキュアにするかを決める。true: HTTPS通信。false:HTTP通信。</param>
        void CreateService(string authority, bool trueIfSecure);
    }
}
