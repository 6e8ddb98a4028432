using Elravo.Functions.ADK;
using System.Collections.Generic;
using System.Threading;

namespace Elravo.ADK
{
    /// <summary>
    /// ペアリング済みBTデバイス取得用インタフェース。
    /// </summary>
    public interface IBluetoothDeviceEnumerator
    {
        /// <summary>
        /// デバイス情報取得関数。
        /// </summary>
        /// <returns>デバイス情報リスト</returns>
        List<BluetoothDeviceInfo> GetDevices(CancellationToken cancelToken);
    }
}
