// Device kit lower layer (written from the kit's calls): the description of one device that every service is created for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// A printer, scanner or MFP as discovery reports it and as the services are created for.
    /// GetPersistentInfo and the string constructor round-trip it through XML.
    /// </summary>
    [DataContract]
    public class DeviceInfo
    {
        [DataMember] public string ModelName { get; set; }
        [DataMember] public string VendorName { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public DeviceCategory Category { get; set; }
        [DataMember] public DeviceConnectionInfo ConnectionInfo { get; set; }
        [DataMember] public List<SupportFunction> SupportedFunctions { get; set; }
        /// <summary>
        /// Identifies the device across restarts: the serial number when known, else the address.
        /// </summary>
        [DataMember] public string UniqueID { get; set; }
        [DataMember] public string DeviceID { get; set; }
        [DataMember] public DeviceState State { get; set; }
        [DataMember] public bool IsIPPUsedWhenSelected { get; set; }
        [DataMember] public int NumberOfButtonsForButtonRegistration { get; set; }
        [DataMember] public PanelType PanelType { get; set; }
        [DataMember] public BolAuthPanelType BolAuthPanelType { get; set; }

        public enum DeviceState
        {
            IDLE,
            BUSY,
            Unknown,
            NotConnected,
            // Named by Elravo.ADK (037/048) and not held above
            Normal = 4,
            NotUsed = 5,

        }

        public DeviceInfo()
        {
            ModelName = string.Empty;
            VendorName = string.Empty;
            SerialNumber = string.Empty;
            UniqueID = string.Empty;
            DeviceID = string.Empty;
            ConnectionInfo = new DeviceConnectionInfo();
            SupportedFunctions = new List<SupportFunction>();
        }

        /// <summary>
        /// Restores a device saved by GetPersistentInfo.
        /// </summary>
        public DeviceInfo(string persistentInfo) : this()
        {
            if (string.IsNullOrEmpty(persistentInfo)) throw new ArgumentException("persistentInfo is empty", nameof(persistentInfo));
            var serializer = new DataContractSerializer(typeof(DeviceInfo));
            using (var reader = new StringReader(persistentInfo))
            using (var xml = System.Xml.XmlReader.Create(reader))
            {
                var saved = (DeviceInfo)serializer.ReadObject(xml);
                ModelName = saved.ModelName;
                VendorName = saved.VendorName;
                SerialNumber = saved.SerialNumber;
                Category = saved.Category;
                ConnectionInfo = saved.ConnectionInfo ?? new DeviceConnectionInfo();
                SupportedFunctions = saved.SupportedFunctions ?? new List<SupportFunction>();
                UniqueID = saved.UniqueID;
                DeviceID = saved.DeviceID;
                State = saved.State;
                IsIPPUsedWhenSelected = saved.IsIPPUsedWhenSelected;
                NumberOfButtonsForButtonRegistration = saved.NumberOfButtonsForButtonRegistration;
                PanelType = saved.PanelType;
                BolAuthPanelType = saved.BolAuthPanelType;
            }
        }

        public string GetPersistentInfo()
        {
            var serializer = new DataContractSerializer(typeof(DeviceInfo));
            var builder = new StringBuilder();
            using (var xml = System.Xml.XmlWriter.Create(builder))
            {
                serializer.WriteObject(xml, this);
            }
            return builder.ToString();
        }

        public override string ToString()
        {
            return $"{ModelName} ({ConnectionInfo})";
        }
    }
}
