using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    /// <summary>
    /// デバイス操作用のラッパー操作のInterface
    /// </summary>
    public interface IADKDiscoveryWrapper
    {
        /// <summary>
        /// 探索開始
        /// </summary>
        /// <param name="condition">探索条件</param>
        /// <param name="callback">コールバック</param>
        /// <param name="lightMode">軽量モードで実行の場合は true を指定。</param>
        Task StartAsync(Norvirex.AppDevKit.Discovery.DiscoverCondition condition, Norvirex.AppDevKit.Discovery.DeviceDiscoverCallback callback, bool lightMode = false);

        /// <summary>
        /// 探索用タスクを終了します。
        /// </summary>
        void Stop();

        /// <summary>
        /// デバイスのDiscoverCapability情報を探索する(PLSで実装されている)
        /// </summary>
        /// <param name="devInfo">対象デバイスの情報</param>
        /// <returns>結果情報</returns>
        Task<DeviceInfo> UpdateDeviceCapabilityAsync(DeviceInfo devInfo);
    }
}
