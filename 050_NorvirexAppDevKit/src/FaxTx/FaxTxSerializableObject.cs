/*
 * Bundles a device's persistent info and its fax capabilities, serialized to a string, into one
 * data-contract object stamped with version 1.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// Serializable Fax Transmission Object
    /// </summary>
    [DataContract]
    internal class FaxTxSerializableObject : SerializableObject
    {
        const int VERSION = 1;

        [DataMember]
        public string DevicePersistentInfo { get; set; }

        [DataMember]
        public string Capabilities { get; set; }


        /// <ignore_for_publication />
        public FaxTxSerializableObject() { ;; }
        /// <ignore_for_publication />
        internal FaxTxSerializableObject(DeviceInfo devInfo, FaxTxCapabilities caps)
            : base(VERSION)
        {
            DevicePersistentInfo = devInfo.GetPersistentInfo();
            // The whole FaxTxCapabilities is kept as serialized text;
            // FaxTxCapabilities.RestoreCapabilities deserializes this string back into an object
            // and attaches this wrapper to it.
            Capabilities = SerializableObject.SerializeToXmlString(caps);
        }
    }
}
