/*
 * Describes a port by name alone, tagged PortType.USB, with that name doubling as its destination.
 */
namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    public class USBPort : CommomPort, IPort
    {
        public USBPort(string portName) : base(portName, PortType.USB)
        {
        }
    }
}
