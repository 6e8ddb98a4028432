using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK
{
    /// <summary>
    /// FAXTX機能に関するADK Wrapper Interface
    /// </summary>
    public interface IADKFaxTxServiceWrapper
    {
        /// <summary>
        /// FaxTx機能情報を取得
        /// </summary>
        /// <param name="capabilities">取得データ得先</param>
        /// <returns>実行結果</returns>
        FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities);

        /// <summary>
        /// 送信制限画像サイズを取得する
        /// </summary>
        /// <param name="ticket">印刷条件</param>
        /// <param name="rect">画像サイズ</param>
        /// <returns>実行結果</returns>
        FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect);

        /// <summary>
        /// FAXTXプレビュー起動
        /// </summary>
        /// <param name="sourceImages">ソース画像</param>
        /// <param name="param">印刷条件情報</param>
        /// <param name="previewWidthMax">プレビュー最大幅</param>
        /// <param name="previewHeightMax">プレビュー最大高さ</param>
        /// <param name="callback">プレビューコールバック</param>
        /// <returns>処理タスク</returns>
        Task StartCreateFaxTxPreviewAsync(List<string> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback);

        /// <summary>
        /// FAXTX送信起動
        /// </summary>
        /// <param name="job">送信ジョブ情報</param>
        /// <param name="callback">送信終了コールバック</param>
        /// <returns>処理タスク</returns>
        Task StartSendFaxAsync(FaxTxJob job, FaxTxResultCallback callback);

        /// <summary>
        /// 処理中断
        /// </summary>
        void Abort();

        /// <summary>
        /// ADKサービスインスタンスを作成する
        /// </summary>
        /// <param name="deviceInfo">対象デバイスの情報</param>
        /// <param name="capabilities">FaxTx機能情報</param>
        void CreateService(DeviceInfo deviceInfo, FaxTxCapabilities capabilities = null);
    }
}
