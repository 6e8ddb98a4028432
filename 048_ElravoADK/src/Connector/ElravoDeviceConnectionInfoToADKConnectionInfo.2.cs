/*
 * Wraps a descriptor DeviceConnectionInfo and converts it on request into the kit's
 * DeviceConnectionInfo. The constructor rejects null with a DeviceNullArgument error. That lets
 * GetDeviceConnectionInfo read the stored object without checks, and it builds a fresh result on
 * every call.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Error;
using ElravoDeviceConnectionInfo = Elravo.Common.Descriptor.Device.DeviceConnectionInfo;
using ElravoConnectionType = Elravo.Common.Descriptor.Element.ConnectionType;

namespace Elravo.ADK.Connector
{
	public class ElravoDeviceConnectionInfoToADKConnectionInfo
	{
		private ElravoDeviceConnectionInfo elravoConnectionInfo;

		public ElravoDeviceConnectionInfoToADKConnectionInfo(ElravoDeviceConnectionInfo connectionInfo)
		{
			if (connectionInfo != null)
			{
				this.elravoConnectionInfo = connectionInfo;
				return;
			}
			throw new ElravoCoreException("ElravoDeviceConnectionInfoToADKConnectionInfo is called with null", ElravoCoreErrorCode.DeviceNullArgument);
		}

		public DeviceConnectionInfo GetDeviceConnectionInfo()
		{
			DeviceConnectionInfo connectionInfo = new DeviceConnectionInfo
			{
				Interface = ConnectionTypeElementConverter.Convert(this.elravoConnectionInfo.Interface)
			};
			// Only network connections get the IP address, node name and NIC address list; every
			// other interface gets vendor and product IDs instead. MACAddress and Location are set
			// on both paths.
			if (this.elravoConnectionInfo.Interface == ElravoConnectionType.ConnectionTypeNet)
			{
				connectionInfo.IPAddress = this.elravoConnectionInfo.IpAddress;
				connectionInfo.NodeName = this.elravoConnectionInfo.NodeName;
				connectionInfo.MACAddress = this.elravoConnectionInfo.MacAddress;
				// Copied into a new list so that edits to the result leave the descriptor's list
				// alone.
				connectionInfo.AllNICMACAddresses = new List<string>(this.elravoConnectionInfo.AllNicMacAddressesList);
			}
			else
			{
				connectionInfo.VendorID = this.elravoConnectionInfo.VendorId;
				connectionInfo.ProductID = this.elravoConnectionInfo.ProductId;
				connectionInfo.MACAddress = this.elravoConnectionInfo.MacAddress;
			}
			connectionInfo.Location = this.elravoConnectionInfo.Location;
			return connectionInfo;
		}
	}
}
