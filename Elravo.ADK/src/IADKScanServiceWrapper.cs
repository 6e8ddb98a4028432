using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    /// <summary>
    /// SCAN機能に関するADK Wrapper Interface
    /// </summary>
    public interface IADKScanServiceWrapper
    {
        /// <summary>
        /// SCAN機能の情報を取得
        /// </summary>
        /// <param name="capabilities">SCAN機能情報</param>
        /// <returns>実行結果</returns>
        ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities);

        /// <summary>
        /// スキャン起動
        /// </summary>
        /// <param name="ticket">スキャンチケット追加情報付き</param>
        /// <param name="callback">スキャン終了コールバック</param>
        /// <param name="progressCallback">スキャン進捗コールバック</param>
        /// <returns>スキャン用タスク</returns>
        Task StartAsync(ScanTicketEx ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback, ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack, ReadMetadataInfoCallback readMetadataInfoCallback);

        /// <summary>
        /// ソース紙有無の確認
        /// </summary>
        /// <param name="paperSource">判定紙ソース</param>
        /// <param name="adfState">ADFステータス情報</param>
        /// <returns>実行結果</returns>
        ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState);

        /// <summary>
        /// 処理中断
        /// </summary>
        void Abort(bool force =false);

        /// <summary>
        /// ADKサービスインスタンスを作成する
        /// </summary>
        /// <param name="deviceInfo">対象デバイスの情報</param>
        /// <param name="capabilities">SCAN機能情報</param>
        void CreateService(DeviceInfo deviceInfo, ScanCapabilities capabilities = null);
    }
}
