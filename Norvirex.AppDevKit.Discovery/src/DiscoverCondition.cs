// Discovery (written from its callers): what a discovery run looks for.
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Discovery
{
    public class DiscoverCondition
    {
        /// <summary>
        /// Interfaces to search; the network is searched when it lists Network or NETWORK.
        /// </summary>
        public List<ConnectionType> ConnectionTypes { get; set; } = new List<ConnectionType>();

        /// <summary>
        /// Addresses asked one by one (unicast).
        /// </summary>
        public List<DiscoveryAddress> SearchAddresses { get; set; } = new List<DiscoveryAddress>();
    }
}
