/*
 * Finds a reachable IPv4 address for an Elravo device record by confirming each candidate over
 * SNMP. GetIpAddressFromDeviceInfo converts the record to the SDK form. It tries the stored IP
 * address first and then the address that the node name resolves to through DNS, each on a pool
 * task. Both candidates go through IsValidIpAddress, which accepts an address when the device's
 * interface MAC address matches one in the record or, failing that, when its node name matches. A
 * miss at every step yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Net.Sockets;
using Norvirex;
using Norvirex.Connection.Network;
using Norvirex.Common.DeviceControl;
using Norvirex.AppDevKit.Common;
using Elravo.ADK.Windows.Connector;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.ADK.Windows
{
    /// <summary>
    /// Windows環境でADKのUtilityを使用するクラス
    /// </summary>
    public class ADKUtility
    {
        /// <summary>
        /// 機器情報からIPAddressを取得するメソッド
        /// </summary>
        /// <param name="deviceInfo">機器情報（Rodemの機器情報）</param>
        /// <returns>機器情報.接続情報.IPアドレスが正しくない場合はデバイス情報よりNetwork検索を行う</returns>
        public static async Task<string> GetIpAddressFromDeviceInfo(DeviceInfoCapability deviceInfo)
        {
            if (deviceInfo == null)
            {
                return null;
            }
            var converter = new ElravoDeviceConnectionInfoToADKConnectionInfo(deviceInfo.ConnectionInfo);
            // A record whose interface is not Ethernet gives null without any network traffic.
            if (deviceInfo == null || deviceInfo.ConnectionInfo.Interface != Elravo.Common.Descriptor.Element.ConnectionType.Ethernet)
            {
                return null;
            }
            // The SDK form supplies IPAddress, NodeName and AllNICMACAddresses, the fields that
            // both lookups read.
            var rdiToDic = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfo);
            var adkDeviceInfo = rdiToDic.GetDeviceInfo();

            // The stored address wins when the device confirms it; the DNS route is tried only
            // when this gives null.
            IPAddress ip = await Task.Run(() => GetIPAddressByUniqueID(adkDeviceInfo));
            if (ip != null)
            {
                return ip.ToString();

            }
            ip = await Task.Run(() => GetIPAddressByDeviceDescription(adkDeviceInfo));

            if (ip != null)
            {
                return ip.ToString();
            }
            return null;
        }

        /// <summary>
        /// ノード名の名前解決でIPAddressを機器情報から取得するprivateメソッド
        /// </summary>
        /// <param name="info">機器情報（ADKの機器情報）</param>
        /// <returns>確認できたIPアドレス(確認できない場合はnull)</returns>
        private static IPAddress GetIPAddressByDeviceDescription(DeviceInfo info)
        {
            // Without a node name there is nothing to resolve, and the result is null.
            if (!string.IsNullOrEmpty(info.ConnectionInfo.NodeName))
            {
                // Dns.GetHostEntry throws when the name does not resolve; that case gives null.
                IPHostEntry hostEntry;
                try
                {
                    hostEntry = Dns.GetHostEntry(info.ConnectionInfo.NodeName);
                }
                catch (SocketException)
                {
                    return null;
                }
                if (hostEntry != null)
                {
                    // Only the first IPv4 entry is checked, so if it fails verification the result
                    // is null without trying later entries; an IPv6-only answer also gives null.
                    foreach (IPAddress address in hostEntry.AddressList)
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return IsValidIpAddress(address, info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 機器情報.接続情報.IPアドレスを使いIPAddressを機器情報から取得するprivateメソッド
        /// </summary>
        /// <param name="info">機器情報（ADKの機器情報）</param>
        /// <returns>確認できたIPアドレス(確認できない場合はnull)</returns>
        private static IPAddress GetIPAddressByUniqueID(DeviceInfo info)
        {
            IPAddress ipAddress;
            // An empty or unparsable stored address gives null before any SNMP traffic.
            if (!string.IsNullOrEmpty(info.ConnectionInfo.IPAddress) && IPAddress.TryParse(info.ConnectionInfo.IPAddress, out ipAddress))
            {
                using (BrNetworkSnmpClient snmpClient = new BrNetworkSnmpClient())
                {
                    return IsValidIpAddress(ipAddress, info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses);
                }
            }
            return null;
        }

        /// <summary>
        /// 指定されたIPaddreesに対し、製品との疎通を確認し、
        /// 導き出されたIpAdreesがADKのExtendedConnectionInfoに
        /// 保存されたMacAdreesと同値かチェックを行う。
        /// ADKに保存されるMacAdreesが接続したNICのMacAdreesでない場合があるため、
        /// その場合ノード名で確認してもう一度チェックを行う。
        /// </summary>
        /// <param name="ipAddr">指定されたIpアドレス</param>
        /// <param name="nodeName">ノード名</param>
        /// <param name="macAddresses">macアドレスリスト</param>
        /// <returns>指定されたIPaddress(IpAdreesがExtendedConnectionInfoに
        /// 保存されたMacAdreesと同値でない場合はnull)</returns>
        private static IPAddress IsValidIpAddress(IPAddress ipAddr, string nodeName, List<string> macAddresses)
        {
            using (BrNetworkSnmpClient snmpClient = new BrNetworkSnmpClient())
            {
                // When Connect returns false, the result is null.
                if (snmpClient.Connect(ipAddr.ToString()))
                {
                    BrOID oidObj = new BrOID(snmpClient);
                    // Prepare the MAC Address OID
                    if (macAddresses != null && macAddresses.Count() > 0)
                    {
                        // The MAC check runs only when the record holds at least one MAC address;
                        // otherwise the node name check alone decides.
                        BrOID.OID_InterfaceMacAddress macAddressOID = new BrOID.OID_InterfaceMacAddress();
                        List<BrOID.MIBQueryObject> macQueryList = new List<BrOID.MIBQueryObject>() { macAddressOID };

                        // Perform OID transaction
                        oidObj.EvaluateOIDs(macQueryList, 1000, 3);

                        // Check if the value has been evaluated from the device
                        if (macAddressOID.IsEvaluated())
                        {
                            // Check the values returned
                            string mac = MakeMACAddressString(macAddressOID.GetValue());
                            // Example: bytes 0A 1B 2C 3D 4E 5F format as "0A:1B:2C:3D:4E:5F". The
                            // comparison is case sensitive, so "0a:1b:2c:3d:4e:5f" does not match,
                            // and exactly one entry must match, so a duplicated entry is rejected.
                            if (macAddresses.Where(e => string.Equals(e, mac)).Count() == 1)
                            {
                                return ipAddr;
                            }
                        }
                    }
                    // Retrieve the name of the printer
                    // Prepare the Node Name OID
                    BrOID.OID_NodeName nodeNameOID = new BrOID.OID_NodeName();
                    // Reached when the MAC step did not return; the same oidObj is reused for the
                    // node name query.
                    List<BrOID.MIBQueryObject> nodeNameList = new List<BrOID.MIBQueryObject>() { nodeNameOID };

                    // Perform OID transaction
                    oidObj.EvaluateOIDs(nodeNameList, 1000, 3);

                    // Check if the value has been evaluated from the device
                    if (nodeNameOID.IsEvaluated())
                    {
                        // With no expected node name, any device that answers the node name query
                        // is accepted.
                        if (string.IsNullOrEmpty(nodeName))
                        {
                            return ipAddr;
                        }
                        else
                        {
                            // nodeName.Equals compares the expected name with the value the device
                            // reports; anything other than an equal string fails.
                            if (nodeName.Equals(nodeNameOID.GetValue()))
                            {
                                return ipAddr;
                            }
                        }
                    }
                }
            }
            // Also reached when the node name could not be read from the device.
            return null;
        }

        /// <summary>
        /// MACアドレス表示文字列を返却するメソッド
        /// </summary>
        /// <param name="mac">MACアドレスのバイト配列</param>
        /// <returns>MACアドレス表示文字列(6バイトでない場合はnull)</returns>
        static private string MakeMACAddressString(Byte[] mac)
        {
            // Null or any length other than 6 gives null, which matches no non-null list entry.
            if (mac != null && mac.Length == 6)
            {
                return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mac[0], mac[1], mac[2], mac[3], mac[4], mac[5]);
            }
            return null;
        }
    }
}
