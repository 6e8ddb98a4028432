// Written from its callers (CloudSettingService loads and saves the signed-in cloud services with it): the cloud
// setting file, a protobuf message holding the CloudServiceInfo entries as repeated field 1.
using System.Collections.Generic;
using System.IO;
using Elravo.Common.Descriptor.Cloud;

namespace Elravo.UI.Core.Services.Cloud
{
    /// <summary>The stored cloud service settings: one CloudServiceInfo per signed-in service.</summary>
    public sealed class CloudServiceSetting
    {
        /// <summary>
        /// Protobuf field number of the repeated entries. ParseFrom and WriteTo both use it, so
        /// changing it makes files already written unreadable.
        /// </summary>
        private const int ServiceInfosField = 1;

        private readonly List<CloudServiceInfo> serviceInfos = new List<CloudServiceInfo>();

        public IList<CloudServiceInfo> ServiceInfosList
        {
            // A read-only wrapper over the internal list, so callers cannot add or remove entries;
            // Builder is the only way to fill an instance.
            get { return this.serviceInfos.AsReadOnly(); }
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        /// <summary>Reads the entries of field 1; other fields are skipped.</summary>
        public static CloudServiceSetting ParseFrom(Stream input)
        {
            var result = new CloudServiceSetting();
            // The second argument leaves the caller's stream open after reading.
            var coded = new Google.Protobuf.CodedInputStream(input, true);
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop; an empty stream therefore
            // yields a setting with no entries.
            while ((tag = coded.ReadTag()) != 0)
            {
                if (Google.Protobuf.WireFormat.GetTagFieldNumber(tag) == ServiceInfosField
                    && Google.Protobuf.WireFormat.GetTagWireType(tag) == Google.Protobuf.WireFormat.WireType.LengthDelimited)
                {
                    // Each entry is its own length-delimited record, parsed on its own and
                    // appended in file order.
                    result.serviceInfos.Add(CloudServiceInfo.ParseFrom(coded.ReadBytes().ToByteArray()));
                }
                else
                {
                    // Any other field number or wire type is skipped, so it is lost when the
                    // setting is written back.
                    coded.SkipLastField();
                }
            }
            return result;
        }

        public void WriteTo(Stream output)
        {
            var coded = new Google.Protobuf.CodedOutputStream(output, true);
            foreach (var info in this.serviceInfos)
            {
                coded.WriteTag(ServiceInfosField, Google.Protobuf.WireFormat.WireType.LengthDelimited);
                coded.WriteBytes(Google.Protobuf.ByteString.CopyFrom(info.ToByteArray()));
            }
            // Flush pushes the buffered bytes into output; without it the stream can be left
            // short. The stream stays open for the caller.
            coded.Flush();
        }

        public sealed class Builder
        {
            private readonly List<CloudServiceInfo> serviceInfos = new List<CloudServiceInfo>();

            public Builder AddServiceInfos(CloudServiceInfo value)
            {
                this.serviceInfos.Add(value);
                return this;
            }

            public CloudServiceSetting Build()
            {
                var result = new CloudServiceSetting();
                // Copies the builder's list, so adding to the builder later does not change a
                // setting already built.
                result.serviceInfos.AddRange(this.serviceInfos);
                return result;
            }
        }
    }
}
