using System.Runtime.Serialization;
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;

namespace Norvirex.AppDevKit.Scan
{
    // This class keeps its own version control in order to avoid that a new version clashes with old versions, 
    // in case even if the class scheme is changed according to the version upgrade.
    [DataContract]
    internal class ScanSerializableObject : SerializableObject
    {
        /// <summary>
        /// The device persistent info is what RestoreServiceInternal needs, and an empty value
        /// makes the restore throw.
        /// </summary>
        [DataMember]
        public string DevicePersistentInfo { get; set; }
        [DataMember]
        public string Capabilities { get; set; }
        [DataMember]
        public string ExtraData { get; set; }

        public ScanSerializableObject() { }

        /// <summary>
        /// VERSION is passed to the base class, and it must change when this schema changes.
        /// </summary>
        private const int VERSION = 1;
        internal ScanSerializableObject(DeviceInfo devInfo, ScanCapabilities caps, object extraData) : base(VERSION)
        {
            DevicePersistentInfo = devInfo.GetPersistentInfo();
            Capabilities = SerializeToXmlString(caps);
            ExtraData = extraData != null ? SerializeToXmlString(extraData) : null;
        }
    }
}
