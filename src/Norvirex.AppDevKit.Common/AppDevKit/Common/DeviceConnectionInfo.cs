// Device kit lower layer (written from the kit's calls): how a device is reached.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Only the fields of the interface in use are filled: the address fields for a network
    /// device, the vendor and product id for USB.
    /// </summary>
    [DataContract]
    public class DeviceConnectionInfo
    {
        [DataMember] public ConnectionType Interface { get; set; }
        [DataMember] public string IPAddress { get; set; }
        [DataMember] public string NodeName { get; set; }
        [DataMember] public string MACAddress { get; set; }
        [DataMember] public List<string> AllNICMACAddresses { get; set; }
        [DataMember] public bool IsWiredLanConnection { get; set; }
        [DataMember] public ushort VendorID { get; set; }
        [DataMember] public ushort ProductID { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public DateTime LastUpdatedTime { get; set; }

        public DeviceConnectionInfo()
        {
            IPAddress = string.Empty;
            NodeName = string.Empty;
            MACAddress = string.Empty;
            AllNICMACAddresses = new List<string>();
            Location = string.Empty;
        }

        public override string ToString()
        {
            return Interface == ConnectionType.Network ? $"{Interface} {IPAddress}" : $"{Interface} {VendorID:X4}:{ProductID:X4}";
        }
    }
}
