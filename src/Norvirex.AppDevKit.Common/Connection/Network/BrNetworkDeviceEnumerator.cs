// Device kit lower layer (written from the kit's calls): checks that the device saved for a job still answers at its address.
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Connection.Network
{
    public static class BrNetworkDeviceEnumerator
    {
        private const int Timeout = 1000;
        private const int Retry = 1;

        /// <summary>
        /// Asks the device at ipAddress for its MAC address and node name by SNMP. It is the saved
        /// device when its MAC is one of macAddresses, or else when its node name equals nodeName;
        /// with neither saved, any device that answers is taken. currentIPAddress is then
        /// ipAddress, else null.
        /// </summary>
        public static bool ValidateUniqueDeviceConnection(string ipAddress, string nodeName, IEnumerable<string> macAddresses, out string currentIPAddress)
        {
            currentIPAddress = null;
            using (var client = new BrNetworkSnmpClient())
            {
                if (!client.Connect(ipAddress)) return false;
                var mac = new BrOID.OID_InterfaceMacAddress();
                var name = new BrOID.OID_NodeName();
                new BrOID(client).EvaluateOIDs(new List<BrOID.MIBQueryObject> { mac, name }, Timeout, Retry);
                if (!mac.IsEvaluated() && !name.IsEvaluated()) return false;

                var savedMacs = (macAddresses ?? Enumerable.Empty<string>()).Where(m => !string.IsNullOrEmpty(m)).Select(NormalizeMac).ToList();
                var deviceMac = mac.GetValue() == null ? null : BitConverter.ToString(mac.GetValue()).Replace("-", "");
                bool matches;
                if (savedMacs.Count > 0 && deviceMac != null && savedMacs.Contains(deviceMac)) matches = true;
                else if (!string.IsNullOrEmpty(nodeName)) matches = string.Equals(nodeName, name.GetValue(), StringComparison.Ordinal);
                else matches = savedMacs.Count == 0;
                if (matches) currentIPAddress = ipAddress;
                return matches;
            }
        }

        /// <summary>
        /// The same check with no saved MAC addresses: the node name decides.
        /// </summary>
        public static bool ValidateDeviceConnection(string ipAddress, string nodeName, out string currentIPAddress)
        {
            return ValidateUniqueDeviceConnection(ipAddress, nodeName, null, out currentIPAddress);
        }

        private static string NormalizeMac(string mac)
        {
            return new string(mac.Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }
    }
}
