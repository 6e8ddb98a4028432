/*
 * Builds an Elravo DeviceConnectionInfo from the kit DeviceConnectionInfo held since construction.
 * The converted interface type decides which fields are copied: network takes IP address, node
 * name, MAC and every NIC MAC, USB takes vendor and product IDs, and Bluetooth takes the MAC
 * alone. Any other interface value gets only the converted type, and location is copied for every
 * type.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
	// ADK の DeviceConnectionInfo を Elravo の DeviceConnectionInfo へと変換するクラス
	public class ADKConnectionInfoToElravoDeviceConnectionInfo
	{
		// 変換対象オブジェクト
		private Norvirex.AppDevKit.Common.DeviceConnectionInfo adkDeviceConnectionInfo;

		/// <summary>
		/// Null is rejected here, so GetElravoDeviceConnectionInfo reads the source without further
		/// checks.
		/// </summary>
		public ADKConnectionInfoToElravoDeviceConnectionInfo(Norvirex.AppDevKit.Common.DeviceConnectionInfo deviceConnectionInfo)
		{
			// null チェック
			if (deviceConnectionInfo == null)
			{
				throw new ElravoCoreException ("ADKConnectionInfoToElravoDeviceConnectionInfo is called with null", ElravoCoreErrorCode.DeviceNullArgument);
			}

			this.adkDeviceConnectionInfo = deviceConnectionInfo;
		}

		public DeviceConnectionInfo GetElravoDeviceConnectionInfo()
		{
			// Each call starts a new builder, so repeated calls yield separate objects from the
			// same source.
			var elravoDeviceConnectionInfo = DeviceConnectionInfo.CreateBuilder ();

			// 接続タイプの変換
			elravoDeviceConnectionInfo.SetInterface (ConnectionTypeElementConverter.Convert (this.adkDeviceConnectionInfo.Interface));

			// ConnectionType 別に、各メンバの変換処理を行う
			if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Network) {
				elravoDeviceConnectionInfo.SetIpAddress( this.adkDeviceConnectionInfo.IPAddress);
				elravoDeviceConnectionInfo.SetNodeName (this.adkDeviceConnectionInfo.NodeName);
				elravoDeviceConnectionInfo.SetMacAddress (this.adkDeviceConnectionInfo.MACAddress);
				// All NIC MAC addresses are added as a range, after the single MAC set above.
				elravoDeviceConnectionInfo.AddRangeAllNicMacAddresses (this.adkDeviceConnectionInfo.AllNICMACAddresses);
			} else if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Usb) {
				elravoDeviceConnectionInfo.SetVendorId (this.adkDeviceConnectionInfo.VendorID);
				elravoDeviceConnectionInfo.SetProductId (this.adkDeviceConnectionInfo.ProductID);
			} else if (this.adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.Bluetooth) {
				elravoDeviceConnectionInfo.SetMacAddress (this.adkDeviceConnectionInfo.MACAddress);
			}

			// Location sits outside the branches, so it is set whatever the interface type is,
			// including one that matched no branch.
			elravoDeviceConnectionInfo.SetLocation(this.adkDeviceConnectionInfo.Location);

			return elravoDeviceConnectionInfo.Build ();
		}
	}
}
