/*
 * Implements IBluetoothDeviceEnumerator; GetDevices returns null for any cancellation token.
 */
using System.Collections.Generic;
using System.Threading;

namespace Elravo.ADK
{

    public class BluetoothDeviceEnumerator : IBluetoothDeviceEnumerator
    {
        public List<BluetoothDeviceInfo> GetDevices(CancellationToken cancelToken)
        {
            return null;
        }
    }
}
