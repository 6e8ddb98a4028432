/*
 * Checks whether a device is reachable by resolving the registered IADKDeviceServiceWrapper from
 * the RDI container and passing the device info to it, so both the result and the new address come
 * from whatever implementation is registered.
 */
using Elravo.Common;
using Elravo.Common.DI;
using Elravo.Functions.ADK;

namespace Elravo.ADK 
{
    /// <summary>
    /// ADKのデバイスサービスクラスからデバイスサービスを利用する為のクラス
    /// IOCコンテナのリゾルブを行い具象化されたデバイスサービスを利用する
    /// </summary>
    public class ADKDevice : IADKDevice
    {
        /// <summary>
        /// 機器に対して接続チェックを行います。
        /// 機器コンパナニオン最新化確認方法PJ
        /// </summary>
        /// <param name="deviceInfo">接続チェック対象のデバイス情報オブジェクト</param>
        /// <param name="newAddress">[Out] 新たなIPアドレス</param>
        /// <returns>接続チェック成功したならTrue</returns>
        public bool ConnectionCheck(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, out string newAddress)
        {
            // The wrapper is resolved again on every call rather than cached, so a registration
            // that changes between calls takes effect on the next check.
            return RDI.Resolve<IADKDeviceServiceWrapper>().ConnectionCheck(deviceInfo, out newAddress);
        }
    }
}
