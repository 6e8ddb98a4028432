using System.Linq;
using System.Net.NetworkInformation;

namespace WorkflowAppControlService
{
    /// <summary>
    /// Where a device reaches this PC's workflow service: the PC's address on the device's
    /// network, the service port, and how many seconds the device keeps them.
    /// </summary>
    public class ServerInfo
    {
        public string IPAddress { get; set; }
        public int PortNumber { get; set; }
        public int Duration { get; set; }

        /// <summary>
        /// True when a TCP listener on this machine already holds the port.
        /// </summary>
        public static bool IsPortInUse(int port)
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(endPoint => endPoint.Port == port);
        }
    }
}
