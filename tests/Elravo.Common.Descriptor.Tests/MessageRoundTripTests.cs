/*
 * Checks that the generated protocol buffer message classes keep their contents through
 * serialization. Fixed samples go through bytes, streams and builders, and a reflective sweep
 * covers every message type in the descriptor assembly. BuildDevice supplies the shared sample,
 * and Sample supplies one value per field type for the sweep. Most checks parse what was just
 * written and compare it with message equality, which takes known and unknown fields into account.
 * Required-field rules decide whether Build or BuildPartial is used, and whether data is read with
 * ParseFrom or with a builder's MergeFrom.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Google.ProtocolBuffers;
using Xunit;

namespace Elravo.Common.Descriptor.Tests
{
    public class MessageRoundTripTests
    {
        /// <summary>
        /// The sample sets a nested message, a repeated string field with two entries, a repeated
        /// enum with two values and a negative integer. It leaves the serial number unset, so the
        /// tests can check presence, counts, order and sign after parsing.
        /// </summary>
        private static DeviceInfoCapability BuildDevice()
        {
            return DeviceInfoCapability.CreateBuilder()
                .SetUniqueId("dev-1")
                .SetModelName("Model X")
                .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder()
                    .SetInterface(ConnectionType.IPV4_NETWORK)
                    .SetIpAddress("127.0.0.1")
                    .AddAllNicMacAddresses("00:11:22:33:44:55")
                    .AddAllNicMacAddresses("66:77:88:99:AA:BB"))
                .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.SCAN)
                .AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.PRINT)
                .SetCategory(DeviceInfoCapability.Types.DeviceCategory.DOCUMENT_SCANNER)
                .SetNumberOfButtonsForButtonRegistration(-3)
                .SetIsHighEndModel(true)
                .Build();
        }

        [Fact]
        public void DeviceInfoCapabilityRoundTripsThroughBytesAndStream()
        {
            var device = BuildDevice();

            var parsed = DeviceInfoCapability.ParseFrom(device.ToByteArray());
            // Equality compares field by field, so the parsed copy equals the original although it
            // is a separate instance.
            Assert.Equal(device, parsed);
            Assert.Equal("127.0.0.1", parsed.ConnectionInfo.IpAddress);
            Assert.Equal(2, parsed.ConnectionInfo.AllNicMacAddressesCount);
            // Repeated enum values come back in the order they were added, SCAN before PRINT.
            Assert.Equal(new[] { DeviceInfoCapability.Types.SupportFunction.SCAN, DeviceInfoCapability.Types.SupportFunction.PRINT },
                parsed.SupportedFunctionsList.ToArray());
            Assert.Equal(DeviceInfoCapability.Types.DeviceCategory.DOCUMENT_SCANNER, parsed.Category);
            // The negative value must survive the varint encoding that protocol buffers use for
            // integer fields.
            Assert.Equal(-3, parsed.NumberOfButtonsForButtonRegistration);
            // Only fields that were set report presence, and BuildDevice never sets the serial
            // number.
            Assert.False(parsed.HasSerialNumber);
            // SerializedSize must predict the exact byte count that ToByteArray produces.
            Assert.Equal(device.SerializedSize, device.ToByteArray().Length);

            // The settings store writes with WriteTo(Stream) and reads back with builder.MergeFrom(byte[]).
            using (var stream = new MemoryStream())
            {
                device.WriteTo(stream);
                // BuildPartial returns the message without the required-field check that Build
                // makes.
                var merged = DeviceInfoCapability.CreateBuilder().MergeFrom(stream.ToArray()).BuildPartial();
                Assert.Equal(device, merged);
            }

            // ToBuilder changes a copy: the built message stays as it was.
            var changed = device.ToBuilder().SetModelName("Other").ClearSupportedFunctions().Build();
            Assert.Equal("Model X", device.ModelName);
            Assert.Equal(2, device.SupportedFunctionsCount);
            Assert.Equal(0, changed.SupportedFunctionsCount);
            // The new model name and the cleared repeated field make the copy unequal to the
            // original.
            Assert.NotEqual(device, changed);
        }

        [Fact]
        public void UnknownFieldsAndUnknownEnumNumbersSurviveARewrite()
        {
            // With the category cleared, the only category bytes in the input are the appended
            // ones, so a false HasCategory shows that the unlisted number was not taken as a known
            // value.
            var known = BuildDevice().ToBuilder().ClearCategory().Build().ToByteArray();
            byte[] extra =
            {
                0x28, 0x63,                   // field 5 (category) = 99, a number the enum lacks
                0x98, 0x06, 0x2A,             // field 99 varint 42
                0xA2, 0x06, 0x02, 0x68, 0x69, // field 100 bytes "hi"
                0xAD, 0x06, 1, 2, 3, 4,       // field 101 fixed32
            };
            var data = known.Concat(extra).ToArray();

            var parsed = DeviceInfoCapability.ParseFrom(data);
            Assert.False(parsed.HasCategory);
            // Every appended byte is kept as unknown data: the unknown set's encoded size equals
            // the appended length, so the category number is counted there too.
            Assert.Equal(extra.Length, parsed.UnknownFields.SerializedSize);

            // Unknown fields are written back after the known ones, in field-number order.
            var rewritten = parsed.ToByteArray();
            // Byte-for-byte equality holds because the appended fields come after all the known
            // ones and are already in ascending number order.
            Assert.Equal(data, rewritten);
            Assert.Equal(parsed, DeviceInfoCapability.ParseFrom(rewritten));
            // Unknown fields take part in equality, so the message parsed without them differs.
            Assert.NotEqual(DeviceInfoCapability.ParseFrom(known), parsed);
        }

        [Fact]
        public void RequiredFieldsAreEnforcedOnBuildAndParse()
        {
            // Only ScanPages is set and the required scan document is missing, which IsInitialized
            // reports and Build rejects.
            var builder = ScanParam.CreateBuilder().SetScanPages(2);
            Assert.False(builder.IsInitialized);
            Assert.Throws<UninitializedMessageException>(() => builder.Build());

            // BuildPartial still produces a message, but its bytes lack the required field, so
            // ParseFrom refuses them.
            var partial = builder.BuildPartial();
            Assert.Throws<InvalidProtocolBufferException>(() => ScanParam.ParseFrom(partial.ToByteArray()));

            // CreateBuilder(partial) starts from the partial message's fields, so ScanPages 2 is
            // kept once the document supplies the missing requirement.
            var complete = ScanParam.CreateBuilder(partial)
                .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.ISO_A4))
                .Build();
            Assert.Equal(2, ScanParam.ParseFrom(complete.ToByteString()).ScanPages);
        }

        [Fact]
        public void ScanCapabilityWithEdgeCutDefaultsRoundTrips()
        {
            // One range serves all four sides. Its default of 0 lies outside min -5 to max -1, yet
            // Build succeeds, so these values get no range check.
            var range = ScanCapability.Types.ParameterRange.CreateBuilder().SetDefault(0).SetMin(-5).SetMax(-1);
            var capability = ScanCapability.CreateBuilder()
                .AddScanColorTypes(ScanColorType.COLORTYPE_GRAY)
                .AddResolutions(Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300))
                .SetEdgeCutDefault(ScanCapability.Types.EdgeCutDefault.CreateBuilder()
                    .SetLeftMm(range).SetRightMm(range).SetTopMm(range).SetBottomMm(range).SetIsReversedSignOfDevicePanel(false)
                    .AddAvailableEdgeCutPaperSources(ScanPaperSource.PAPERSOURCE_ADF))
                .Build();

            var parsed = ScanCapability.ParseFrom(capability.ToByteArray());
            Assert.Equal(capability, parsed);
            Assert.Equal(-1, parsed.EdgeCutDefault.LeftMm.Max);
            Assert.Equal(300, parsed.GetResolutions(0).Ydpi);

            // A range without its required values makes the whole capability uninitialized.
            var incomplete = capability.ToBuilder()
                .SetEdgeCutDefault(ScanCapability.Types.EdgeCutDefault.CreateBuilder()
                    .SetLeftMm(ScanCapability.Types.ParameterRange.CreateBuilder().SetMin(1).BuildPartial())
                    .BuildPartial());
            // Build also checks required fields in nested messages. The left range has only Min,
            // so the whole capability fails even though each inner part was built with
            // BuildPartial.
            Assert.Throws<UninitializedMessageException>(() => incomplete.Build());
        }

        [Fact]
        public void TruncatedInputIsRejected()
        {
            // Dropping the final byte leaves the last field incomplete, and parsing throws instead
            // of returning what it managed to read.
            var data = BuildDevice().ToByteArray();
            Assert.Throws<InvalidProtocolBufferException>(() => DeviceInfoCapability.ParseFrom(data.Take(data.Length - 1).ToArray()));
        }

        /// <summary>
        /// Returns one value of the given field type for the sweep, or null when it has none, in
        /// which case the setter is skipped. The ulong sets bit 40, so it needs more than 32 bits.
        /// The string has a non-ASCII character, so its UTF-8 length differs from its character
        /// count. An enum takes its last declared value, and a message type gives its
        /// DefaultInstance.
        /// </summary>
        private static object Sample(Type type)
        {
            if (type == typeof(int)) return -7;
            if (type == typeof(uint)) return 300u;
            if (type == typeof(long)) return -5L;
            if (type == typeof(ulong)) return 1UL << 40;
            if (type == typeof(bool)) return true;
            if (type == typeof(float)) return 1.5f;
            if (type == typeof(double)) return 2.25;
            if (type == typeof(string)) return "s\u00e9";
            if (type == typeof(ByteString)) return ByteString.CopyFrom(1, 2, 3);
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            var defaultInstance = type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static);
            return defaultInstance == null ? null : defaultInstance.GetValue(null);
        }

        [Fact]
        public void EveryMessageTypeLoadsItsDescriptorAndRoundTripsEveryField()
        {
            // The filter keeps every class whose direct base is the generated message base, and
            // GetTypes also returns nested classes such as ParameterRange.
            var types = typeof(DeviceInfoCapability).Assembly.GetTypes()
                .Where(t => t.BaseType != null && t.BaseType.IsGenericType
                            && t.BaseType.GetGenericTypeDefinition() == typeof(GeneratedMessage<,>))
                .ToList();
            // The failure message reports how many types were found.
            Assert.True(types.Count >= 141, "message types: " + types.Count);
            foreach (var type in types)
            {
                var instance = (IMessage)type.GetProperty("DefaultInstance").GetValue(null);
                Assert.True(instance.DescriptorForType != null, type.FullName + " has no descriptor");
                // Each class's descriptor must carry the class's own short name.
                Assert.Equal(type.Name, instance.DescriptorForType.Name);

                // Set every singular field and add one item to every repeated field through the builder.
                var builder = type.GetMethod("CreateBuilder", Type.EmptyTypes).Invoke(null, null);
                // Only single-argument Set and Add methods that return the builder itself are
                // called, and AddRange is excluded. Overloads whose argument Sample cannot supply
                // get null and are passed over.
                foreach (var method in builder.GetType().GetMethods()
                             .Where(m => (m.Name.StartsWith("Set") || m.Name.StartsWith("Add")) && !m.Name.StartsWith("AddRange")
                                         && m.GetParameters().Length == 1 && m.ReturnType == builder.GetType()))
                {
                    var value = Sample(method.GetParameters()[0].ParameterType);
                    if (value != null) method.Invoke(builder, new[] { value });
                }
                // BuildPartial is needed because DefaultInstance values leave nested required
                // fields empty, and Build would throw for them.
                var message = (IMessage)builder.GetType().GetMethod("BuildPartial").Invoke(builder, null);
                var data = message.ToByteArray();
                Assert.True(message.SerializedSize == data.Length, type.FullName + " size");

                // Reading goes through a new builder's MergeFrom and BuildPartial rather than
                // ParseFrom, which rejects data with missing required fields.
                var parser = type.GetMethod("CreateBuilder", Type.EmptyTypes).Invoke(null, null);
                parser.GetType().GetMethod("MergeFrom", new[] { typeof(byte[]) }).Invoke(parser, new object[] { data });
                var parsed = (IMessage)parser.GetType().GetMethod("BuildPartial").Invoke(parser, null);
                // A field the writer emitted but the reader did not recognise would land in the
                // unknown set, so that set's size must be zero.
                Assert.True(parsed.UnknownFields.SerializedSize == 0, type.FullName + " read a field it wrote as unknown");
                Assert.True(message.Equals(parsed), type.FullName + " round trip");
            }
        }
    }
}
