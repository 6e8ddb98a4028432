/*
 * Copies an SDK connection record into an Elravo DeviceConnectionInfo through its builder. The
 * constructor rejects null with ParameterRequired. GetElravoDeviceConnectionInfo then picks fields
 * by interface type: TCP/IP records carry network addressing, all others carry vendor and product
 * IDs, and every record carries Location.
 */
using System;
using System.Text;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.ADK.Windows.Connector
{
    using AdkConnectionInfo = Norvirex.AppDevKit.Common.DeviceConnectionInfo;

    /// <summary>
    /// ADKの機器情報.接続情報をRodemの機器情報.接続情報変換するクラス
    /// </summary>
    public class ADKConnectionInfoToElravoDeviceConnectionInfo
    {
        /// <summary>
        /// 変換元となるオブジェクト
        /// </summary>
        private AdkConnectionInfo adkDeviceConnectionInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceConnectionInfo">ADKの機器情報.接続情報</param>
        /// <exception cref="ElravoCoreException">引数がnull</exception>
        public ADKConnectionInfoToElravoDeviceConnectionInfo(AdkConnectionInfo deviceConnectionInfo)
        {
            // The check happens up front so that GetElravoDeviceConnectionInfo can read the fields
            // without null tests.
            if (deviceConnectionInfo == null)
            {
                throw new ElravoCoreException("ADKConnectionInfoToElravoDeviceConnectionInfo is called with null",ElravoCoreErrorCode.ParameterRequired);
            }
            adkDeviceConnectionInfo = deviceConnectionInfo;

        }

        /// <summary>
        /// Rodemの機器情報.接続情報に変換するメソッド
        /// </summary>
        /// <returns>Rodemの機器情報.接続情報</returns>
        public DeviceConnectionInfo GetElravoDeviceConnectionInfo()
        {
            DeviceConnectionInfo.Builder elravoInfo = DeviceConnectionInfo.CreateBuilder();
            
            // The interface goes through ConnectionTypeElementConverter, while the branch below
            // still tests the unconverted SDK value.
            elravoInfo.SetInterface(ConnectionTypeElementConverter.Convert(adkDeviceConnectionInfo.Interface));

            // Only TCP_IP records copy the IP address, node name, MAC addresses and wired LAN
            // flag; vendor and product IDs stay unset for them.
            if (adkDeviceConnectionInfo.Interface == Norvirex.AppDevKit.Common.ConnectionType.TCP_IP)
            {
                elravoInfo.SetIpAddress(adkDeviceConnectionInfo.IPAddress);
                elravoInfo.SetNodeName(adkDeviceConnectionInfo.NodeName);
                elravoInfo.SetMacAddress(adkDeviceConnectionInfo.MACAddress);
                elravoInfo.AddRangeAllNicMacAddresses(adkDeviceConnectionInfo.AllNICMACAddresses);
                elravoInfo.SetIsWiredLanConnection(adkDeviceConnectionInfo.IsWiredLanConnection);
            }
            else
            {
                // Every other interface type takes this branch and leaves the network fields
                // unset.
                elravoInfo.SetVendorId(adkDeviceConnectionInfo.VendorID);
                elravoInfo.SetProductId(adkDeviceConnectionInfo.ProductID);
            }
            // アプリからは参照しない項目
            elravoInfo.SetLocation(adkDeviceConnectionInfo.Location);
            // Each call builds a new object from the stored source record.
            return elravoInfo.Build();
        }
    }
}
