/*
 * Converts an Elravo device connection descriptor into the ADK DeviceConnectionInfo. The
 * constructor captures a non-null source, and GetDeviceConnectionInfo builds a new ADK object from
 * it on each call, copying only the fields that belong to the source's interface type.
 */
using System;
using Norvirex.AppDevKit.Common;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    public class ElravoDeviceConnectionInfoToADKConnectionInfo
    {
        private Elravo.Common.Descriptor.Device.DeviceConnectionInfo elravoConnectionInfo;

        public ElravoDeviceConnectionInfoToADKConnectionInfo(Elravo.Common.Descriptor.Device.DeviceConnectionInfo connectionInfo)
        {
            // A null source is rejected here with RODEMCORE_INVALIDARG, so GetDeviceConnectionInfo
            // can read the field without checking it again.
            if (connectionInfo != null)
            {
                this.elravoConnectionInfo = connectionInfo;
            }
            else
            {
                throw new ElravoCoreException("ElravoDeviceConnectionInfoToADKConnectionInfo is called with null", ElravoCoreErrorCode.RODEMCORE_INVALIDARG);
            }
        }

        public Norvirex.AppDevKit.Common.DeviceConnectionInfo GetDeviceConnectionInfo()
        {
            Norvirex.AppDevKit.Common.DeviceConnectionInfo connectionInfo = new Norvirex.AppDevKit.Common.DeviceConnectionInfo();
            // The interface is converted for every type, but the branches below test the original
            // Elravo value, not the converted one.
            connectionInfo.Interface = ConnectionTypeElementConverter.Convert(this.elravoConnectionInfo.Interface);
            if (this.elravoConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.Lan)
            {
                connectionInfo.IPAddress = this.elravoConnectionInfo.IpAddress;
                connectionInfo.NodeName = this.elravoConnectionInfo.NodeName;
                connectionInfo.MACAddress = this.elravoConnectionInfo.MacAddress;
                // A new List is built from the source list, so the ADK object gets its own list of
                // addresses instead of sharing the source collection.
                connectionInfo.AllNICMACAddresses = new System.Collections.Generic.List<string>(this.elravoConnectionInfo.AllNicMacAddressesList);
                connectionInfo.IsWiredLanConnection = this.elravoConnectionInfo.IsWiredLanConnection;
            }
            else if (this.elravoConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.Usb)
            {
                connectionInfo.VendorID = this.elravoConnectionInfo.VendorId;
                connectionInfo.ProductID = this.elravoConnectionInfo.ProductId;
            }
            else if (this.elravoConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.Bluetooth)
            {
                // Bluetooth carries only a MAC address. Any interface other than Lan, Usb or
                // Bluetooth gets no branch and leaves with just Interface and Location set.
                connectionInfo.MACAddress = this.elravoConnectionInfo.MacAddress;
            }
            connectionInfo.Location = this.elravoConnectionInfo.Location;

            return connectionInfo;
        }
    }
}
