/*
 * Converts an Elravo discover condition into the ADK's DiscoverCondition. The constructor keeps
 * the source object and rejects null. Each call to GetDiscoverCondition builds a new ADK
 * condition: every interface entry is mapped through ConnectionTypeElementConverter, and every
 * search address string is parsed into an IPAddress and wrapped as a DiscoveryAddress. One address
 * that does not parse ends the whole conversion with an exception, so a partly filled condition is
 * never returned.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    /// <summary>
    ///   RodemのDiscoverConditionからADKのdiscoverConditionに変換する
    /// </summary>
    internal class ElravoDiscoverConditionToADKDiscoverCondition
    {
        /// <summary>
        /// Source condition, set once in the constructor and read again on each
        /// GetDiscoverCondition call.
        /// </summary>
        private readonly Elravo.Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition;

        /// <summary>
        /// コンストラクタ。
        /// ElravoDiscoverCondition引数 
        /// null を渡した場合は例外が発生
        /// </summary>
        public ElravoDiscoverConditionToADKDiscoverCondition(Elravo.Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition)
        {
            // Rejecting null here lets GetDiscoverCondition read InterfaceList and
            // SearchAddressesList without a check of its own.
            if (elravoDiscoverCondition != null)
            {
                this.elravoDiscoverCondition = elravoDiscoverCondition;
            }
            else
            {
                throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with null", ElravoCoreErrorCode.ELRAVO_ADK_INVALID_PARAM);
            }
        }

        /// <summary>
        /// ADKのDiscoverConditionを取得する
        /// </summary>
        /// <returns>The discover condition.</returns>
        public Norvirex.AppDevKit.Discovery.DiscoverCondition GetDiscoverCondition()
        {
            Norvirex.AppDevKit.Discovery.DiscoverCondition discoverCondition = new Norvirex.AppDevKit.Discovery.DiscoverCondition();

            // connection type
            List<ConnectionType> connectionTypes = new List<ConnectionType>();
            // Connection types keep the order of InterfaceList; an empty list yields an empty
            // ConnectionTypes list, not null.
            foreach (Elravo.Common.Descriptor.Element.ConnectionType elravoConnectionType in elravoDiscoverCondition.InterfaceList)
            {
                connectionTypes.Add(ConnectionTypeElementConverter.Convert(elravoConnectionType));
            }
            discoverCondition.ConnectionTypes = connectionTypes;

            // discovery addresses 
            List<Norvirex.AppDevKit.Discovery.DiscoveryAddress> discoveryAddressList = new List<Norvirex.AppDevKit.Discovery.DiscoveryAddress>();
            // Every address must be a literal IP address; host names are not resolved here.
            foreach (var serachAddresses in elravoDiscoverCondition.SearchAddressesList)
            {
                IPAddress address;
                if (!IPAddress.TryParse(serachAddresses, out address))
                {
                    throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with invalidparam", ElravoCoreErrorCode.ELRAVO_ADK_UNKNOWN_PARAM);
                }

                Norvirex.AppDevKit.Discovery.DiscoveryAddress discoveryAddress = new Norvirex.AppDevKit.Discovery.DiscoveryAddress(address);
                discoveryAddressList.Add(discoveryAddress);
            }
            discoverCondition.SearchAddresses = discoveryAddressList;

            return discoverCondition;
        }
    }
}
