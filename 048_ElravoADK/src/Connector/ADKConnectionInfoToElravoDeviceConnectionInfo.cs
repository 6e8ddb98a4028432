/*
 * Converts a device connection description from the device kit's type into the application's
 * DeviceConnectionInfo. The constructor rejects null, so the converter always holds a source.
 * GetElravoDeviceConnectionInfo then fills a builder, copying only the fields that belong to the
 * source's connection type.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using System.Runtime.CompilerServices;

namespace Elravo.ADK.Connector
{
    public class ADKConnectionInfoToElravoDeviceConnectionInfo
    {
        private Norvirex.AppDevKit.Common.DeviceConnectionInfo adkDeviceConnectionInfo;

        public ADKConnectionInfoToElravoDeviceConnectionInfo(Norvirex.AppDevKit.Common.DeviceConnectionInfo deviceConnectionInfo)
        {
            if (deviceConnectionInfo == null)
            {
                // The ADK_INVALID_PARAM code lets callers tell this null input apart from other
                // core errors.
                ElravoCoreException e = new ElravoCoreException("ADKConnectionInfoToElravoDeviceConnectionInfo is called with null", ElravoCoreErrorCode.ADK_INVALID_PARAM);
                throw e;
            }

            this.adkDeviceConnectionInfo = deviceConnectionInfo;
        }

        public DeviceConnectionInfo GetElravoDeviceConnectionInfo()
        {
            DeviceConnectionInfo.Builder builder = DeviceConnectionInfo.CreateBuilder();
            builder.SetInterface(ConnectionTypeElementConverter.Convert(this.adkDeviceConnectionInfo.Interface));
            // Network links carry addresses, node name, the NIC list and the wired flag. USB links
            // carry only vendor and product IDs, and a container app device carries only its MAC
            // address. Any other interface type gets just the interface and location.
            if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.NETWORK)
            {
                builder.SetIpAddress(this.adkDeviceConnectionInfo.IPAddress);
                builder.SetNodeName(this.adkDeviceConnectionInfo.NodeName);
                builder.SetMacAddress(this.adkDeviceConnectionInfo.MACAddress);
                builder.AddRangeAllNicMacAddresses(this.adkDeviceConnectionInfo.AllNICMACAddresses);
                builder.SetIsWiredLanConnection(this.adkDeviceConnectionInfo.IsWiredLanConnection);
            }
            else if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.USB)
            {
                builder.SetVendorId(this.adkDeviceConnectionInfo.VendorID);
                builder.SetProductId(this.adkDeviceConnectionInfo.ProductID);
            }
            else if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.CONTAINER_APP_DEVICE)
            {
                builder.SetMacAddress(this.adkDeviceConnectionInfo.MACAddress);
            }
            // Location is copied for every interface type, outside the branches.
            builder.SetLocation(this.adkDeviceConnectionInfo.Location);

            return builder.Build();
        }
    }
}
