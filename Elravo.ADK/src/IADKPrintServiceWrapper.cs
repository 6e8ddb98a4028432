using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK
{
    /// <summary>
    /// PRINT機能に関するADK Wrapper Interface
    /// </summary>
    public interface IADKPrintServiceWrapper
    {
        /// <summary>
        /// PRINT機能の情報を取得
        /// </summary>
        /// <param name="capabilities">印刷機能情報</param>
        /// <returns>実行結果</returns>
        PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities);

        /// <summary>
        /// Print印刷プレビュー起動
        /// </summary>
        /// <param name="printJob">プリントジョブ情報</param>
        /// <param name="previewWidthMax">プレビュー最大幅</param>
        /// <param name="previewHeightMax">プレビュー最大高さ</param>
        /// <param name="callback">プレビューコールバック</param>
        /// <returns>印刷用Task</returns>
        Task StartCreatePrintPreviewAsync(PrintJob printJob, Int32 previewWidthMax, Int32 previewHeightMax, PrintPreviewCallback callback);

        /// <summary>
        /// 印刷開始
        /// </summary>
        /// <param name="printJob">プリントジョブ情報</param>
        /// <param name="callback">コールバック</param>
        /// <returns>印刷用Task</returns>
        Task StartPrintAsync(PrintJob printJob, PrintResultCallback callback);


        /// <summary>
        /// 処理中断
        /// </summary>
        /// <param name="force">強制中断するかどうか</param>
        void Abort(bool force = false);


        /// <summary>
        /// ADKサービスインスタンスを作成する
        /// </summary>
        /// <param name="deviceInfo">対象デバイスの情報</param>
        /// <param name="capabilities">印刷機能情報</param>
        void CreateService(DeviceInfo deviceInfo, PrintCapabilities capabilities = null);

        /// <summary>
        /// 送信制限画像サイズを取得する
        /// </summary>
        /// <param name="ticket">印刷条件</param>
        /// <param name="area">画像サイズ</param>
        /// <returns>実行結果</returns>
        PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo area);
    }

}
