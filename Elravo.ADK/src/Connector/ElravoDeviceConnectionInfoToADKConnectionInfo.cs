/*
 * Converts an Elravo device connection descriptor into the ADK DeviceConnectionInfo type. The
 * constructor rejects null and keeps the source. Each call to GetDeviceConnectionInfo builds a new
 * result. It always copies the interface type and location, and copies only the address or ID
 * fields that belong to that interface.
 */
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    public class ElravoDeviceConnectionInfoToADKConnectionInfo
    {
        /// <summary>
        /// Set once by the constructor and read on every conversion call.
        /// </summary>
        Common.Descriptor.Device.DeviceConnectionInfo elravoConnectionInfo;

        public ElravoDeviceConnectionInfoToADKConnectionInfo(Common.Descriptor.Device.DeviceConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
                throw new ElravoCoreException("ElravoDeviceConnectionInfoToADKConnectionInfo is called with null",
                    ElravoCoreErrorCode.CoreInvalidParameter);
            elravoConnectionInfo = connectionInfo;
        }

        /// <summary>
        /// Lan copies addresses, node name and the wired flag. Usb copies vendor and product IDs.
        /// Bluetooth copies only the MAC address. Any other interface leaves those fields at their
        /// defaults.
        /// </summary>
        public Norvirex.AppDevKit.Common.DeviceConnectionInfo GetDeviceConnectionInfo()
        {
            var conversionResult = new Norvirex.AppDevKit.Common.DeviceConnectionInfo();

            conversionResult.Interface = ConnectionTypeElementConverter.Convert(elravoConnectionInfo.Interface);

            if (elravoConnectionInfo.Interface == ConnectionType.Lan)
            {
                conversionResult.IPAddress = elravoConnectionInfo.IpAddress;
                conversionResult.NodeName = elravoConnectionInfo.NodeName;
                conversionResult.MACAddress = elravoConnectionInfo.MacAddress;
                // Building a new List copies the addresses, so the result does not share the
                // source's collection.
                conversionResult.AllNICMACAddresses = new System.Collections.Generic.List<string>(elravoConnectionInfo.AllNicMacAddressesList);
                conversionResult.IsWiredLanConnection = elravoConnectionInfo.IsWiredLanConnection;
            }
            else if (elravoConnectionInfo.Interface == ConnectionType.Usb)
            {
                // VendorId and ProductId are narrowed to ushort to fit the ADK fields.
                conversionResult.VendorID = (ushort)elravoConnectionInfo.VendorId;
                conversionResult.ProductID = (ushort)elravoConnectionInfo.ProductId;
            }
            else if (elravoConnectionInfo.Interface == ConnectionType.Bluetooth)
            {
                conversionResult.MACAddress = elravoConnectionInfo.MacAddress;
            }
            // conversionResult.LastUpdatedTime はRodemから提供されない。
            conversionResult.Location = elravoConnectionInfo.Location;

            return conversionResult;
        }
    }
}
