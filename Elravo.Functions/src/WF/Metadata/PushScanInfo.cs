/*
 * Carries the scan flags for a push scan (device parameters, unsupported parameters, duplex) plus
 * optional output file settings, and converts them to and from UTF-8 JSON. The file settings are
 * not serialized as an object. The nested Container stores them as a Base64 string of their byte
 * form and rebuilds them with ParseFrom when reading. Writing goes from the public object to a
 * Container to JSON, and reading goes from JSON to a Container to the public object through the
 * implicit conversion.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.Functions.WF;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor;

namespace Elravo.Functions.WF.Metadata
{
    public class PushScanInfo
    {
        public bool ScanWithDeviceParameters{ get; set;}
        public bool HasUnsupportedParameters{ get; set;}
        public bool IsDuplex { get; set; }
        public PushScanOutputFileSettings FileSettings { get; set; }

        /// <summary>
        /// Every flag starts false and FileSettings starts null, so having no settings block is the
        /// default state.
        /// </summary>
        public PushScanInfo()
        {
            ScanWithDeviceParameters = false;
            HasUnsupportedParameters = false;
            IsDuplex = false;
            FileSettings = null;
        }

        /// <summary>
        /// Lists ScanWithDeviceParameters and HasUnsupportedParameters, then a FileSettings header
        /// line followed by the settings' own text only when they are present.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("ScanWithDeviceParameters: " + ScanWithDeviceParameters.ToString());
            builder.AppendLine("HasUnsupportedParameters: " + HasUnsupportedParameters.ToString());
            builder.AppendLine("FileSettings: ");
            if (FileSettings != null)
            {
                builder.AppendLine(FileSettings.ToString());
            }

            return builder.ToString();
        }

        public static string SerializeToJson(PushScanInfo info)
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                serializer.WriteObject(msObj, new Container(info));
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }

        public static PushScanInfo DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(Container));
                // A null or non-Container result becomes a null PushScanInfo through the implicit
                // operator.
                return serializerIndexSet.ReadObject(ms) as Container;
            }
        }

        [DataContract]
        class Container
        {
            [DataMember]
            public bool ScanWithDeviceParameters{ get; set;}
            [DataMember]
            public string FileSettingsBase64 { get; set;}
            [DataMember]
            public bool HasUnsupportedParameters{ get; set;}
            [DataMember]
            public bool IsDuplex { get; set; }

            public Container(PushScanInfo info)
            {
                if( info == null)
                {
                    throw new ArgumentNullException();
                }

                ScanWithDeviceParameters = info.ScanWithDeviceParameters;
                HasUnsupportedParameters = info.HasUnsupportedParameters;
                IsDuplex = info.IsDuplex;
                // When FileSettings is null, FileSettingsBase64 stays null, and the reverse
                // conversion reads a null or empty string as no settings, so null round-trips to
                // null.
                if (info.FileSettings != null)
                {
                    this.FileSettingsBase64 =  Convert.ToBase64String(info.FileSettings.ToByteArray());
                }
            }
            
            public Container()
            {
            }
            
            public static implicit operator PushScanInfo(Container container)
            {
                if (container == null)
                {
                    return null;
                }

                // A non-empty FileSettingsBase64 that is not valid Base64 makes
                // Convert.FromBase64String throw FormatException, which propagates out of
                // DeserializeFromJson.
                return new PushScanInfo 
                {
                    ScanWithDeviceParameters = container.ScanWithDeviceParameters, 
                    HasUnsupportedParameters = container.HasUnsupportedParameters,
                    IsDuplex = container.IsDuplex,
                    FileSettings = string.IsNullOrEmpty(container.FileSettingsBase64) ? null : PushScanOutputFileSettings.ParseFrom(Convert.FromBase64String(container.FileSettingsBase64))
                };
            }
        }
    }
}
