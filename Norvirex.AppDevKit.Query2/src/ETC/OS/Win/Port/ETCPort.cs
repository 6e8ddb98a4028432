/*
 * Describes a port by name alone, tagged PortType.ETC, with that name doubling as its destination.
 */
namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    public class ETCPort : CommomPort, IPort
    {
        public ETCPort(string portName) : base(portName, PortType.ETC)
        {
        }
    }
}
