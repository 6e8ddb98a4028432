/*
 * Declares enumeration of Bluetooth devices into a list, taking a cancellation token.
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
