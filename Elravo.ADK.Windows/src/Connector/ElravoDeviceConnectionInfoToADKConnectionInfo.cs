/*
 * Builds an ADK connection-info object from the Elravo DeviceConnectionInfo held since
 * construction. The interface type is always converted and Location is always copied. The
 * remaining fields are filled only for the interface they belong to, chosen by a switch on the
 * Elravo interface value.
 */
using System;
using System.Collections.Generic;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using static Elravo.Common.Error.ElravoCoreErrorCode;

namespace Elravo.ADK.Windows.Connector
{
    public class ElravoDeviceConnectionInfoToADKConnectionInfo
    {
        private DeviceConnectionInfo elravoConnectionInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public ElravoDeviceConnectionInfoToADKConnectionInfo(DeviceConnectionInfo connectionInfo)
        {
            // A null input is rejected here, so GetDeviceConnectionInfo never has to check
            // elravoConnectionInfo.
            if (connectionInfo != null)
            {
                elravoConnectionInfo = connectionInfo;
            }
            else
            {
                throw new ElravoCoreException("ElravoDeviceConnectionInfoToADKConnectionInfo is called with null", ErrAdkWrapperElravoInfoChangeFailure);
            }
        }

        public Norvirex.AppDevKit.Common.DeviceConnectionInfo GetDeviceConnectionInfo()
        {
            // Each call creates a fresh ADK object, so two calls never return the same instance;
            // any field a branch does not set keeps the ADK type's default.
            var adkDeviceConnectionInfo = new Norvirex.AppDevKit.Common.DeviceConnectionInfo();
            adkDeviceConnectionInfo.Interface = ConnectionTypeElementConverter.Convert(elravoConnectionInfo.Interface);

            switch (elravoConnectionInfo.Interface)
            {
                case Common.Descriptor.Element.ConnectionType.ConnectionType_Net:
                    adkDeviceConnectionInfo.IPAddress = elravoConnectionInfo.IpAddress;
                    adkDeviceConnectionInfo.NodeName = elravoConnectionInfo.NodeName;
                    adkDeviceConnectionInfo.MACAddress = elravoConnectionInfo.MacAddress;
                    // The NIC address list is copied into a new List, so adding to or removing
                    // from the ADK list leaves the Elravo list unchanged.
                    adkDeviceConnectionInfo.AllNICMACAddresses = new List<string>(elravoConnectionInfo.AllNicMacAddressesList);
                    adkDeviceConnectionInfo.IsWiredLanConnection = elravoConnectionInfo.IsWiredLanConnection;
                    break;
                case Common.Descriptor.Element.ConnectionType.ConnectionType_Usb:
                    // In an unchecked context the ushort cast keeps only the low 16 bits, so
                    // 0x12345 becomes 0x2345; in a checked context it throws OverflowException
                    // instead.
                    adkDeviceConnectionInfo.VendorID = (ushort)elravoConnectionInfo.VendorId;
                    adkDeviceConnectionInfo.ProductID = (ushort)elravoConnectionInfo.ProductId;
                    break;
                case Common.Descriptor.Element.ConnectionType.ConnectionType_Bluetooth:
                    adkDeviceConnectionInfo.MACAddress = elravoConnectionInfo.MacAddress;
                    break;
                // Any other interface gets only the converted Interface and the Location.
                default:
                    break;
            }

            adkDeviceConnectionInfo.Location = elravoConnectionInfo.Location;
            return adkDeviceConnectionInfo;
        }
    }
}
