/*
 * Resolves the device service wrapper from the RDI container and hands the connection check to it,
 * returning its result and new address unchanged.
 */
using Norvirex.AppDevKit.Common;
using Elravo.Common.DI;

namespace Elravo.ADK
{
    /// <summary>
    /// プリンタ制御クラス
    /// </summary>
    public class ADKDevice : IADKDevice
    {
        /// <summary>
        /// プリンタ接続状態をチェック
        /// </summary>
        /// <param name="deviceInfo">プリンタ情報</param>
        /// <param name="newAddress">新しいIPアドレス</param>
        /// <returns>true:接続確認成功</returns>
        public bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress)
        {
            // Resolved on every call, so the current registration decides which implementation
            // runs.
            var device = RDI.Resolve<IADKDeviceServiceWrapper>();
            return device.ConnectionCheck(deviceInfo, out newAddress);
        }
    }
}
