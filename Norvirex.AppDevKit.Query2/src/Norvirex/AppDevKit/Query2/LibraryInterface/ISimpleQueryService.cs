using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// シンプルクエリサービス
    /// インクジェット機であれば印刷休止状態でも動く
    /// </summary>
    public interface ISimpleQueryService : IDisposable
    {
        /// <summary>
        /// 印刷停止状態でも情報が取得できるファームウェア関連情報取得処理
        /// </summary>
        /// <param name="token">タスクキャンセル情報</param>
        /// <returns>取得情報付きのQueryServiceResultを返却する</returns>
        Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null);

        /// <summary>
        /// 設定情報クエリ
        /// </summary>
        /// <param name="token">タスクキャンセル情報</param>
        /// <returns>取得情報付きのQueryServiceResultを返却する</returns>
        Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null);

        /// <summary>
        /// 現在時刻を送る
        /// 一部の装置で必要
        /// うまく送れているかどうかが分からない装置もあるので注意
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<bool> SetCurrentTime(CancellationToken? token = null);
    }
}
