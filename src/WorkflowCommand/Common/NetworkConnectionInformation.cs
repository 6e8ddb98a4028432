using System.Runtime.Serialization;

namespace WorkflowCommand.Common
{
    /// <summary>
    /// A network device registered with the workflow service; the ID names the device.
    /// </summary>
    [DataContract]
    public class NetworkConnectionInformation
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "ipAddress")]
        public string IPAddress { get; set; }

        /// <summary>
        /// Name the device shows for this PC; null means the machine name.
        /// </summary>
        [DataMember(Name = "displayPCName")]
        public string DisplayPCName { get; set; }
    }
}
