// Device kit scan-command client (written from the kit's calls): the scan protocol over TCP to a network device.
using Norvirex.Common.DeviceControl;

namespace Norvirex.Connection.Network
{
    public class BrNetworkScanCommandClient : BrScanCommandClient
    {
        /// <summary>
        /// The device's scan port; a setting so that tests point it at a stand-in.
        /// </summary>
        public static int DefaultPort { get; set; } = 9500;

        public static int ConnectTimeout { get; set; } = 5000;

        protected override IBrConnection CreateConnection(string hostName)
        {
            return BrSocketConnection.Connect(hostName, DefaultPort, ConnectTimeout);
        }
    }
}
