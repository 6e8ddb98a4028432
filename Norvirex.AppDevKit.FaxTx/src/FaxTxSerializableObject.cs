/*
 * Wrapper persisted for a fax service. It stores the device's persistent info string and the
 * capabilities serialized to an XML string, and is stamped with VERSION through the base
 * constructor. The parameterless constructor leaves both strings null.
 */
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.FaxTx
{
    [DataContract]
    internal class FaxTxSerializableObject : SerializableObject
    {
        /// <summary>
        /// Format version passed to the base class by the two-argument constructor.
        /// </summary>
        private const int VERSION = 1;

        [DataMember] public string DevicePersistentInfo { get; set; }
        [DataMember] public string Capabilities { get; set; }

        public FaxTxSerializableObject() {}

        internal FaxTxSerializableObject(DeviceInfo devInfo, FaxTxCapabilities caps) : base(VERSION)
        {
            DevicePersistentInfo = devInfo.GetPersistentInfo();
            Capabilities = SerializeToXmlString(caps);
        }
    }
}
