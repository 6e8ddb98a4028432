using System.Runtime.Serialization;

namespace WorkflowCommand.Common
{
    /// <summary>
    /// A USB device registered with the USB workflow service; the ID names the device.
    /// </summary>
    [DataContract]
    public class USBConnectionInformation
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "vendorID")]
        public int VendorID { get; set; }

        [DataMember(Name = "productID")]
        public int ProductID { get; set; }

        [DataMember(Name = "serialNumber")]
        public string SerialNumber { get; set; }
    }
}
