/*
 * Wraps a System.Printing PrintPort to expose its name through an overridable property. A null
 * port converts to a null wrapper, and an instance without a port, made through the protected
 * constructor, throws InvalidOperationException from Name.
 */
using System;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    internal class ADKPrintPort
    {
        private PrintPort _port;

        public static implicit operator ADKPrintPort(PrintPort port)
        {
            if(port != null)
            {
                return new ADKPrintPort(port);
            }
            return null;
        }
        
        private ADKPrintPort(PrintPort port)
        {
            _port = port;
        }

        protected ADKPrintPort()
        {
        }

        public virtual string Name
        {
            get
            {
                if (_port == null)
                {
                    throw new InvalidOperationException();
                }
                return _port.Name;
            }
        }
    }
}
