/*
 * A port tagged PortType.NET whose destination may differ from its name and carries a
 * NetworkPortDestinationType.
 */
namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    public class NetworkPort : CommomPort, IPort
    {
        public NetworkPort(string portName, string destination, NetworkPortDestinationType type)
            : base(portName, destination, PortType.NET)
        {
            this.NetworkPortDestinationType = type;
        }

        /// <summary>
        /// Only the constructor sets this; the private setter blocks changes from outside the
        /// class.
        /// </summary>
        public NetworkPortDestinationType NetworkPortDestinationType { get; private set; }
    }
}
