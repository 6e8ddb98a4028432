using System.Runtime.Serialization;

namespace ZenroTix.Shared
{
    /// <summary>
    /// Class that maintains the scan metadata area information.
    /// </summary>
    [DataContract]
    public class ScanMetadataAreaSetting
    {
        /// <summary>
        /// The unique ID of this scan metadata area (entity Guid string)
        /// </summary>
        [DataMember]
        public string Guid { get; set; }
        /// <summary>
        /// The (display) name of this scan metadata area (entity string)
        /// </summary>
        [DataMember]
        public string CurrentName { get; set; }
        /// <summary>
        /// Indicates the ScanMetadataAreaType used for retrieving area value settings (entity <see cref="ScanMetadataAreaType"/>)
        /// </summary>
        [DataMember]
        public ScanMetadataAreaType AreaType { get; set; }
        /// <summary>
        /// Indicates the barcode type as passed to BR: (Barcode reading enabled barcode types)
        /// </summary>
        [DataMember]
        public string BarcodeType { get; set; }
        /// <summary>
        /// This is the the barcode type passed from ADK to BR: (Barcode reading enabled barcode types)
        /// </summary>
        [DataMember]
        public string Value { get; set; }
        /// <summary>
        /// Top coordinate ot the scan metadata area in 600 dpi pixel coordinate
        /// </summary>
        [DataMember]
        public int Top { get; set; }
        /// <summary>
        /// Left coordinate of the scan metadata area in 600 dpi pixel coordinate
        /// </summary>
        [DataMember]
        public int Left { get; set; }
        /// <summary>
        /// Height of the scan metadata area in 600 dpi pixels coordinate
        /// </summary>
        [DataMember]
        public int Height { get; set; }
        /// <summary>
        /// Width of the scan metadata area in 600 dpi pixel coordinate
        /// </summary>
        [DataMember]
        public int Width { get; set; }
    }
}
