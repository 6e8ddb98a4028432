/*
 * Describes what a fax-sending device supports as a data contract: paper sizes, resolutions,
 * scaling modes, file types, dial prefix modes, address limits and dialing symbols. The
 * constructor fills conservative defaults, which a device query replaces with real values.
 * RestoreCapabilities rebuilds an instance from a wrapper object that carries the capabilities as
 * an embedded serialized string. It keeps that wrapper in SerializedData, so GetSerializableObject
 * can hand the same wrapper back.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.FaxTx
{
    [DataContract]
    public class FaxTxCapabilities
    {
        [DataMember] public List<DocumentSize> DocumentSizes { get; set; }
        [DataMember] public List<FaxTxResolution> Resolutions { get; set; }
        [DataMember] public List<FaxTxPageScaling> PageScalings { get; set; }
        [DataMember] public List<FileType> SendableContentTypes { get; set; }
        [DataMember] public List<DialPrefixMode> DialPrefixModes { get; set; }
        [DataMember] public BrDeviceDialPrefixMode DeviceAutoDialPrefixMode { get; set; }
        [DataMember] public string DeviceAutoDialPrefixNumber { get; set; }
        [DataMember] public int MaxAddressesCount { get; set; }
        [DataMember] public int MaxAddressLength { get; set; }
        [DataMember] public string DevicePauseSymbol { get; set; }
        [DataMember] public string DeviceFlashSymbol { get; set; }
        /// <summary>
        /// Internal, but still a DataMember, so it is serialized and restored with the public
        /// members.
        /// </summary>
        [DataMember] internal string DevicePbxSymbol { get; set; }

        /// <summary>
        /// Not a DataMember, so serialization skips it; on a constructor-built instance it stays
        /// null.
        /// </summary>
        internal FaxTxSerializableObject SerializedData { get; set; }

        public FaxTxCapabilities()
        {
            // default specs
            DocumentSizes = new List<DocumentSize>() { DocumentSize.USLetter };
            // Both resolutions are offered by default, with Fine listed first.
            Resolutions = new List<FaxTxResolution>() { FaxTxResolution.Fine, FaxTxResolution.Standard };
            PageScalings = new List<FaxTxPageScaling>() { FaxTxPageScaling.FitToPage };
            SendableContentTypes = new List<FileType>() { FileType.TIFFG3 };
            DialPrefixModes = new List<DialPrefixMode>() { DialPrefixMode.NoPrefix };
            DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.NOT_SPECIFIED;
            // Default prefix number used until a device query supplies the real one.
            DeviceAutoDialPrefixNumber = "0";
            MaxAddressesCount = 10;
            MaxAddressLength = 40;
            DevicePauseSymbol = null;
            DevicePbxSymbol = null;
        }

        public SerializableObject GetSerializableObject()
        {
            // Returns whatever SerializedData holds; for an instance built with the constructor
            // alone, that is null.
            return SerializedData;
        }

        public static FaxTxCapabilities RestoreCapabilities(SerializableObject obj)
        {
            // Restoring takes two steps: the outer wrapper is deserialized first, and then its
            // Capabilities string is deserialized into a FaxTxCapabilities.
            var serializedData = SerializableObject.DeserializeFrom<FaxTxSerializableObject>(obj);
            var capabilities = SerializableObject.DeserializeFrom<FaxTxCapabilities>(serializedData.Capabilities);
            capabilities.SerializedData = serializedData;
            return capabilities;
        }
    }
}
