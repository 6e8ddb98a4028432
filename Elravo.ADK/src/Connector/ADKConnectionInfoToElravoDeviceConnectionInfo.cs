/*
 * Converts the device kit's connection record into the Elravo DeviceConnectionInfo through its
 * builder. The constructor stores the source record and rejects null, so
 * GetElravoDeviceConnectionInfo can read it without checks. That method can be called repeatedly,
 * and each call starts a fresh builder.
 */
using Norvirex.AppDevKit.Common;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    public class ADKConnectionInfoToElravoDeviceConnectionInfo
    {
        private Norvirex.AppDevKit.Common.DeviceConnectionInfo adkDeviceConnectionInfo;

        /// <summary>
        /// A null record throws ElravoCoreException with ETHC34_ADK_CONNECTION_SETTING_FAILED at
        /// construction instead of failing later during conversion.
        /// </summary>
        public ADKConnectionInfoToElravoDeviceConnectionInfo(Norvirex.AppDevKit.Common.DeviceConnectionInfo deviceConnectionInfo)
        {
            if (deviceConnectionInfo != null)
            {
                adkDeviceConnectionInfo = deviceConnectionInfo;
            }
            else
            {
                throw new ElravoCoreException("ADKConnectionInfoToElravoDeviceConnectionInfo is called with null",
                                             ElravoCoreErrorCode.ETHC34_ADK_CONNECTION_SETTING_FAILED);
            }
        }

        public Elravo.Common.Descriptor.Device.DeviceConnectionInfo GetElravoDeviceConnectionInfo()
        {
            var connectionInfoBuilder = Elravo.Common.Descriptor.Device.DeviceConnectionInfo.CreateBuilder();

            // The interface is always copied, and it decides which other fields follow. Wireless
            // network copies IP address, node name, MAC, all NIC MACs and the wired-LAN flag. USB
            // host copies vendor and product IDs, Bluetooth copies only the MAC, and any other
            // type gets none of them.
            connectionInfoBuilder.SetInterface(ConnectionTypeElementConverter.Convert(adkDeviceConnectionInfo.Interface));
            if (adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Wireless_Network) {
                connectionInfoBuilder.SetIpAddress(adkDeviceConnectionInfo.IPAddress);
                connectionInfoBuilder.SetNodeName(adkDeviceConnectionInfo.NodeName);
                connectionInfoBuilder.SetMacAddress(adkDeviceConnectionInfo.MACAddress);
                connectionInfoBuilder.AddRangeAllNicMacAddresses(adkDeviceConnectionInfo.AllNICMACAddresses);
                connectionInfoBuilder.SetIsWiredLanConnection(adkDeviceConnectionInfo.IsWiredLanConnection);
            } else if (adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.USB_HOST) {
                connectionInfoBuilder.SetVendorId(adkDeviceConnectionInfo.VendorID);
                connectionInfoBuilder.SetProductId(adkDeviceConnectionInfo.ProductID);
            } else if (adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Bluetooth) {
                connectionInfoBuilder.SetMacAddress(adkDeviceConnectionInfo.MACAddress);
            }
            // Location is set for every interface type, including ones matched by no branch above.
            connectionInfoBuilder.SetLocation(adkDeviceConnectionInfo.Location);

            return connectionInfoBuilder.Build();
        }
    }
}
