using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;


namespace Norvirex.AppDevKit.DataControl
{
    /// <summary>
    /// This is a class which will be used when serialize/deserialize. (Phoenix-3)
    /// </summary>
    [DataContract]
    internal class DataControlSerializableObject : SerializableObject
    {
        /// <summary>
        /// Current version
        /// </summary>
        private const int VERSION = 1;

        /// <summary>
        /// Serialized DeviceInfo.
        /// </summary>
        [DataMember]
        public string DevicePersistentInfo { get; set; }

        /// <summary>
        /// Serialized DataControlCapabilities.
        /// </summary>
        [DataMember]
        public string Capabilities { get; set; }

        /// <summary>
        /// Serialized extra data.
        /// </summary>
        [DataMember]
        public string ExtraData { get; set; }


        /// <summary>
        /// this constructor only use for deserialization.
        /// </summary>
        public DataControlSerializableObject()
        {
        }

        /// <summary>
        /// Each part is stored as its own string, so capabilities can be restored on their own from
        /// Capabilities.
        /// </summary>
        internal DataControlSerializableObject(DeviceInfo devInfo, DataControlCapabilities caps, object extraData)
            : base(VERSION)
        {
            // devInfo must not be null; GetPersistentInfo is called on it without a check.
            this.DevicePersistentInfo =  devInfo.GetPersistentInfo();
            this.Capabilities = SerializableObject.SerializeToXmlString(caps);
            // extraData is serialized alongside the rest so the restored service can get back
            // implementation state beyond the capabilities.
            this.ExtraData = SerializableObject.SerializeToXmlString(extraData);
        }
        
     }
}
