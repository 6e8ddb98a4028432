/*
 * Shared base for port descriptions that fix a name, a PortType and a destination when
 * constructed; ToString returns the name.
 */
using System;

namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    public abstract class CommomPort : IPort
    {
        /// <summary>
        /// When no destination is given, the port name also serves as the destination.
        /// </summary>
        public CommomPort(string portName, PortType portType)
        {
            this.Name = portName;
            this.Type = portType;
            this.Destination = portName;
        }

        public CommomPort(string portName, string destination, PortType portType)
        {
            this.Name = portName;
            this.Type = portType;
            this.Destination = destination;
        }

        /// <summary>
        /// This is get-only and virtual, so only the constructors set it unless a subclass
        /// overrides it.
        /// </summary>
        public virtual String Destination { get; }
        public String Name { get; private set; }
        public PortType Type { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
