using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;
using Norvirex.DataControl;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// Device capabilities/Service capabilities
    /// </summary>
    [DataContract]
    public class FaxTxCapabilities
    {
        /// <summary>
        /// Document sizes that service can accept as input
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<DocumentSize> DocumentSizes { get; set; }

        /// <summary>
        /// Resolutions that service can accept as input
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<FaxTxResolution> Resolutions { get; set; }

        /// <summary>
        /// Page scaling patterns
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<FaxTxPageScaling> PageScalings { get; set; }

        /// <summary>
        /// A list of File type
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<FileType> SendableContentTypes { get; set; }

        /// <summary>
        /// Dial prefix modes the service has
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<DialPrefixMode> DialPrefixModes { get; set; }

        /// <summary>
        /// Dial prefix mode the device has
        /// </summary>
        [DataMember]
        public BrDeviceDialPrefixMode DeviceAutoDialPrefixMode { get; set; }

        /// <summary>
        /// Dial prefix number the device has
        /// </summary>
        [DataMember]
        public string DeviceAutoDialPrefixNumber { get; set; }

        /// <summary>
        /// Max number of addresses
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Addresses are intentionally Phone number.")]
        public int MaxAddressesCount { get; set; }

        /// <summary>
        /// Max length for single phone number
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Addresses are intentionally Phone number.")]
        public int MaxAddressLength { get; set; }

        /// <summary>
        /// Device-dependent symbol of pause in dialing
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Symbols are intentional names.")]
        public string DevicePauseSymbol { get; set; }

        /// <summary>
        /// Device-dependent symbol of flash in dialing
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Symbols are intentional names.")]
        public string DeviceFlashSymbol { get; set;}
        /// <summary>
        /// Symbol of switching from PBX(Private Branch eXchange) to PSTN line.
        /// </summary>
        [DataMember]
        internal string DevicePbxSymbol { get; set; }

        /// <ignore_for_publication/>
        [SuppressMessage("Microsoft.Maintainability", "CA1506",
            Justification = "Devices of initial values could be increased. And this is readable.")]
        public FaxTxCapabilities()
        {
            // These defaults are narrower than the values GetCapabilitiesInternal fills in. For
            // example, there is one document size here against at least three there.
            DocumentSizes = new System.Collections.Generic.List<DocumentSize>
            {
                DocumentSize.LetterPortrait
            };
            Resolutions = new System.Collections.Generic.List<FaxTxResolution>
            {
                FaxTxResolution.Fine,
                FaxTxResolution.Standard
            };
            PageScalings = new System.Collections.Generic.List<FaxTxPageScaling>
            {
                FaxTxPageScaling.FitToPage
            };
            SendableContentTypes = new System.Collections.Generic.List<FileType>
            {
                FileType.BMP
            };
            DialPrefixModes = new System.Collections.Generic.List<DialPrefixMode>
            {
                DialPrefixMode.NoPrefix
            };
            DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.BR_DEVICE_DIAL_PREFIX_CONST_NONE;
            // GetCapabilitiesInternal replaces this with the device value, or with an empty string
            // when the device gives none.
            DeviceAutoDialPrefixNumber = "0";
            MaxAddressesCount = 10;
            MaxAddressLength = 40;
            DevicePauseSymbol = null;
            // Stays null unless the device reports a symbol. With a null PBX symbol, NoPrefix is
            // the only dial prefix mode offered.
            DevicePbxSymbol = null;
        }

        /// <summary>
        /// This is not a data member, so it is left out of the serialized capabilities.
        /// RestoreCapabilities attaches it again afterwards.
        /// </summary>
        internal FaxTxSerializableObject SerializedData { get; set; }

        ///<ignore_for_publication/>
        public SerializableObject GetSerializableObject()
        {
            // Returns null unless this instance came from RestoreCapabilities or the property was
            // set inside the assembly.
            return SerializedData;
        }

        ///<ignore_for_publication/>
        public static FaxTxCapabilities RestoreCapabilities(SerializableObject obj)
        {
            // Restores in two stages: first the wrapper object, then the capabilities from the XML
            // string it carries.
            var serializedObject = SerializableObject.DeserializeFrom<FaxTxSerializableObject>(obj);
            var capabilities = SerializableObject.DeserializeFrom<FaxTxCapabilities>(serializedObject.Capabilities);
            capabilities.SerializedData = serializedObject;
            return capabilities;
        }
    }
}
