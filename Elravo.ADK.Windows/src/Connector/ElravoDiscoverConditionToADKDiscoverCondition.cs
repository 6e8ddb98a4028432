/*
 * Turns an Elravo DiscoverCondition into an ADK DiscoverCondition for device discovery. Each
 * requested interface type is converted in order. Each search address string is parsed into an
 * IPAddress and wrapped in a DiscoveryAddress.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.ADK.Connector;
using Elravo.Common.Error;
using System.Collections.Generic;
using System.Net;
using static Elravo.Common.Error.ElravoCoreErrorCode;
using static Elravo.ADK.Windows.Connector.ADKDeviceInfoToElravoDeviceInfoCapability;
using ElravoConnectionType = Elravo.Common.Descriptor.Element.ConnectionType;

namespace Elravo.ADK.Windows.Connector
{
    internal class ElravoDiscoverConditionToADKDiscoverCondition
    {
        private Elravo.Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition;

        //コンストラクタ
        public ElravoDiscoverConditionToADKDiscoverCondition(Elravo.Common.Descriptor.Device.DiscoverCondition elravoDiscoverCondition)
        {
            // Null is refused at construction, so GetDiscoverCondition can read the condition
            // without checks.
            if (elravoDiscoverCondition != null)
            {
                this.elravoDiscoverCondition = elravoDiscoverCondition;
            }
            else
            {
                throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with null", ErrAdkWrapperElravoInfoChangeFailure);
            }
        }

        public DiscoverCondition GetDiscoverCondition()
        {
            DiscoverCondition result = new DiscoverCondition();

            //探索対象接続種別の変換
            List<ConnectionType> connectionTypes = new List<ConnectionType>();
            // The order and duplicates of the interface list are kept, and an empty list yields an
            // empty ConnectionTypes list.
            foreach (var connectiontype in elravoDiscoverCondition.InterfaceList)
            {
                connectionTypes.Add(ConnectionTypeElementConverter.Convert(connectiontype));
            }
            result.ConnectionTypes = connectionTypes;

            //探索対象IPアドレスの変換
            var adkSearchAddresses = new List<DiscoveryAddress>();
            foreach (var address in elravoDiscoverCondition.SearchAddressesList)
            {
                IPAddress ipAddress;
                // One address that does not parse, such as a host name, aborts the whole
                // conversion with ErrAdkWrapperParamInvalid, so no partial search list is
                // returned.
                if (IPAddress.TryParse(address, out ipAddress) == false)
                {
                    throw new ElravoCoreException("ElravoDiscoverConditionToADKDiscoverCondition is called with invalidparam",
                        ElravoCoreErrorCode.ErrAdkWrapperParamInvalid);
                }

                DiscoveryAddress adkSearchAddress = new DiscoveryAddress(ipAddress);
                adkSearchAddresses.Add(adkSearchAddress);
            }
            // Both lists are assigned even when empty, so this method never leaves them unset.
            result.SearchAddresses = adkSearchAddresses;

            return result;
        }
    }
}
