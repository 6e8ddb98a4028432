/*
 * Declares a reduced, disposable device that reads firmware and diagnosis data and sends the
 * current time. Each of these calls is asynchronous and takes an optional cancellation token.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device
{
    /// <summary>
    /// 定義された情報のみでQueryを行うデバイスが実装するクラス
    /// プリント不能な状態である場合にこのQueryを使用します。
    /// </summary>
    public interface ISimpleDevice : IDisposable
    {
        Task<Device.DeviceInfo.FirmwareInfo.FirmwareInformation> QueryFirmwareInformation(System.Threading.CancellationToken? token = null);

        Task<DiagnosisData> QueryDiagnosisInformation(System.Threading.CancellationToken? token = null);

        /// <summary>
        /// Takes no time value, so the implementation decides which time it sends.
        /// </summary>
        Task<bool> SetCurrentTime(System.Threading.CancellationToken? token = null);
    }
}
