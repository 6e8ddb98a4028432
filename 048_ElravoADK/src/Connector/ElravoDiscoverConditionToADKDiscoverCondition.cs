/*
 * Turns an Elravo discovery condition into an ADK DiscoverCondition. Each requested connection
 * type is converted, and each search address string is parsed into an IP address. The source is
 * checked for null once at construction, and GetDiscoverCondition builds fresh lists on each call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Elravo.Common.Error;
using ADKDiscover = Norvirex.AppDevKit.Discovery;
using ElravoDiscover = Elravo.Common.Descriptor.Device;
using ElravoElements = Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class ElravoDiscoverConditionToADKDiscoverCondition
    {
        private ElravoDiscover.DiscoverCondition elravoDiscoverCondition;

        public ElravoDiscoverConditionToADKDiscoverCondition(ElravoDiscover.DiscoverCondition elravoDiscoverCondition)
        {
            if (elravoDiscoverCondition != null)
            {
                this.elravoDiscoverCondition = elravoDiscoverCondition;
            }
            else
            {
                throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with null", ElravoCoreErrorCode.RODEMCORE_INVALIDARG);
            }
        }

        public ADKDiscover.DiscoverCondition GetDiscoverCondition()
        {
            var discoverCondition = new ADKDiscover.DiscoverCondition();

            var interfaceList = new List<Norvirex.AppDevKit.Common.ConnectionType>();
            // The interface list keeps its source order, and an empty source list gives an empty
            // ConnectionTypes list.
            foreach (ElravoElements.ConnectionType conType in this.elravoDiscoverCondition.InterfaceList)
            {
                interfaceList.Add(Elravo.ADK.Connector.ConnectionTypeElementConverter.Convert(conType));
            }
            discoverCondition.ConnectionTypes = interfaceList;

            var searchAddressesList = new List<ADKDiscover.DiscoveryAddress>();
            foreach (String conStr in this.elravoDiscoverCondition.SearchAddressesList)
            {
                IPAddress temp;
                // Each address must be literal IPv4 or IPv6 text such as 192.168.0.10. A host name
                // fails TryParse, and the whole conversion then throws RODEMCORE_INVALIDPARAM,
                // discarding any addresses already parsed.
                if (!IPAddress.TryParse(conStr, out temp))
                {
                    throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with invalidparam", ElravoCoreErrorCode.RODEMCORE_INVALIDPARAM);
                }
                ADKDiscover.DiscoveryAddress addrress = new ADKDiscover.DiscoveryAddress(temp);
                searchAddressesList.Add(addrress);
            }
            discoverCondition.SearchAddresses = searchAddressesList;

            return discoverCondition;
        }
    }
}
