/*
 * Converts an Elravo DiscoverCondition into the ADK DiscoverCondition used for device discovery.
 * The constructor rejects null. GetDiscoverCondition maps each interface type in turn and parses
 * each search address string as an IP address, building new lists on every call.
 */
using System.Collections.Generic;
using System.Net;

using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    internal class ElravoDiscoverConditionToADKDiscoverCondition
    {
        private Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition;

        public ElravoDiscoverConditionToADKDiscoverCondition(Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition)
        {
            if (elravoDiscoverCondition == null)
                throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with null",
                    ElravoCoreErrorCode.CoreInvalidParameter);
            this.elravoDiscoverCondition = elravoDiscoverCondition;
        }
        public Norvirex.AppDevKit.Discovery.DiscoverCondition GetDiscoverCondition()
        {
            var condition = new Norvirex.AppDevKit.Discovery.DiscoverCondition();
            //ConvertType
            List<Norvirex.AppDevKit.Common.ConnectionType> connTypeList = new List<Norvirex.AppDevKit.Common.ConnectionType>();
            // Order and duplicates in InterfaceList carry over unchanged, and an empty list yields
            // empty ConnectionTypes.
            foreach (Common.Descriptor.Element.ConnectionType connType in elravoDiscoverCondition.InterfaceList)
            {
                connTypeList.Add(ConnectionTypeElementConverter.Convert(connType));
            }
            condition.ConnectionTypes = connTypeList;
            //ConvertParam
            var addressList = new List<Norvirex.AppDevKit.Discovery.DiscoveryAddress>();
            foreach (var addressStr in elravoDiscoverCondition.SearchAddressesList)
            {
                // TryParse accepts IPv4 or IPv6 text. The first string that fails stops the
                // conversion with CoreInvalidArgument, so no partial address list is returned.
                if (!IPAddress.TryParse(addressStr, out IPAddress address))
                {
                    throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with invalidparam",
                    ElravoCoreErrorCode.CoreInvalidArgument);
                }
                var discoverAddress = new Norvirex.AppDevKit.Discovery.DiscoveryAddress(address);
                addressList.Add(discoverAddress);
            }

            // An empty SearchAddressesList gives an empty, non-null SearchAddresses.
            condition.SearchAddresses = addressList;

            return condition;
        }
    }
}
