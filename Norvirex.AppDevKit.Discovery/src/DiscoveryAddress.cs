// Discovery (written from its callers): one address a discovery run asks.
using System.Net;

namespace Norvirex.AppDevKit.Discovery
{
    public class DiscoveryAddress
    {
        public DiscoveryAddress(IPAddress address)
        {
            Address = address;
        }

        public IPAddress Address { get; }

        public override string ToString() => Address.ToString();
    }
}
