/*
 * Declares cancellable listing of Bluetooth devices as a list.
 */
using System.Collections.Generic;
using System.Threading;

namespace Elravo.ADK
{
    public interface IBluetoothDeviceEnumerator
    {
        List<BluetoothDeviceInfo> GetDevices(CancellationToken cancelToken);
    }
}
