// Stand-in for the protobuf-csharp-port 2.4 UnknownFieldSet (Google.ProtocolBuffers): keeps fields a message does not know, so they survive a re-write.
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownField
    {
        internal readonly List<ulong> varintList = new List<ulong>();
        internal readonly List<uint> fixed32List = new List<uint>();
        internal readonly List<ulong> fixed64List = new List<ulong>();
        internal readonly List<ByteString> lengthDelimitedList = new List<ByteString>();
        internal readonly List<UnknownFieldSet> groupList = new List<UnknownFieldSet>();

        internal void MergeFrom(UnknownField other)
        {
            varintList.AddRange(other.varintList);
            fixed32List.AddRange(other.fixed32List);
            fixed64List.AddRange(other.fixed64List);
            lengthDelimitedList.AddRange(other.lengthDelimitedList);
            groupList.AddRange(other.groupList);
        }

        internal void WriteTo(int fieldNumber, ICodedOutputStream output)
        {
            foreach (ulong value in varintList) output.WriteUInt64(fieldNumber, null, value);
            foreach (uint value in fixed32List) output.WriteFixed32(fieldNumber, null, value);
            foreach (ulong value in fixed64List) output.WriteFixed64(fieldNumber, null, value);
            foreach (ByteString value in lengthDelimitedList) output.WriteBytes(fieldNumber, null, value);
            foreach (UnknownFieldSet value in groupList)
            {
                output.WriteTag(fieldNumber, WireFormat.WireType.StartGroup);
                value.WriteTo(output);
                output.WriteTag(fieldNumber, WireFormat.WireType.EndGroup);
            }
        }

        internal int GetSerializedSize(int fieldNumber)
        {
            int size = 0;
            foreach (ulong value in varintList) size += CodedOutputStream.ComputeUInt64Size(fieldNumber, value);
            foreach (uint value in fixed32List) size += CodedOutputStream.ComputeFixed32Size(fieldNumber, value);
            foreach (ulong value in fixed64List) size += CodedOutputStream.ComputeFixed64Size(fieldNumber, value);
            foreach (ByteString value in lengthDelimitedList) size += CodedOutputStream.ComputeBytesSize(fieldNumber, value);
            foreach (UnknownFieldSet value in groupList) size += CodedOutputStream.ComputeTagSize(fieldNumber) * 2 + value.SerializedSize;
            return size;
        }
    }

    public sealed class UnknownFieldSet
    {
        private static readonly UnknownFieldSet defaultInstance = new UnknownFieldSet(new SortedDictionary<int, UnknownField>());
        private readonly SortedDictionary<int, UnknownField> fields;

        private UnknownFieldSet(SortedDictionary<int, UnknownField> fields) { this.fields = fields; }

        public static UnknownFieldSet DefaultInstance { get { return defaultInstance; } }
        internal IDictionary<int, UnknownField> FieldDictionary { get { return fields; } }

        public static Builder CreateBuilder() { return new Builder(); }
        public static Builder CreateBuilder(UnknownFieldSet original) { return new Builder().MergeFrom(original); }

        public void WriteTo(ICodedOutputStream output)
        {
            foreach (var entry in fields) entry.Value.WriteTo(entry.Key, output);
        }

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (var entry in fields) size += entry.Value.GetSerializedSize(entry.Key);
                return size;
            }
        }

        public sealed class Builder
        {
            private SortedDictionary<int, UnknownField> fields = new SortedDictionary<int, UnknownField>();

            private UnknownField GetField(int number)
            {
                UnknownField field;
                if (!fields.TryGetValue(number, out field))
                {
                    field = new UnknownField();
                    fields[number] = field;
                }
                return field;
            }

            public Builder MergeFrom(UnknownFieldSet other)
            {
                if (other == null) return this;
                foreach (var entry in other.fields) GetField(entry.Key).MergeFrom(entry.Value);
                return this;
            }

            /// <summary>
            /// A field number of 0 is stored here like any other, unlike protobuf-csharp-port,
            /// which throws ArgumentOutOfRangeException for it.
            /// </summary>
            public Builder MergeVarintField(int number, ulong value)
            {
                GetField(number).varintList.Add(value);
                return this;
            }

            // Reads the value that follows the tag and keeps it; false at an end-group tag.
            public bool MergeFieldFrom(uint tag, ICodedInputStream input)
            {
                int number = WireFormat.GetTagFieldNumber(tag);
                switch (WireFormat.GetTagWireType(tag))
                {
                    case WireFormat.WireType.Varint:
                        {
                            ulong value = 0;
                            input.ReadUInt64(ref value);
                            GetField(number).varintList.Add(value);
                            return true;
                        }
                    case WireFormat.WireType.Fixed64:
                        {
                            ulong value = 0;
                            input.ReadFixed64(ref value);
                            GetField(number).fixed64List.Add(value);
                            return true;
                        }
                    case WireFormat.WireType.LengthDelimited:
                        {
                            ByteString value = null;
                            input.ReadBytes(ref value);
                            GetField(number).lengthDelimitedList.Add(value);
                            return true;
                        }
                    case WireFormat.WireType.StartGroup:
                        {
                            var group = new Builder();
                            uint innerTag;
                            string name;
                            while (true)
                            {
                                if (!input.ReadTag(out innerTag, out name)) throw InvalidProtocolBufferException.TruncatedMessage();
                                if (WireFormat.IsEndGroupTag(innerTag))
                                {
                                    if (WireFormat.GetTagFieldNumber(innerTag) != number) throw InvalidProtocolBufferException.InvalidEndTag();
                                    break;
                                }
                                group.MergeFieldFrom(innerTag, input);
                            }
                            GetField(number).groupList.Add(group.Build());
                            return true;
                        }
                    case WireFormat.WireType.EndGroup:
                        return false;
                    case WireFormat.WireType.Fixed32:
                        {
                            uint value = 0;
                            input.ReadFixed32(ref value);
                            GetField(number).fixed32List.Add(value);
                            return true;
                        }
                    default:
                        throw new InvalidProtocolBufferException("Protocol message tag had invalid wire type.");
                }
            }

            public UnknownFieldSet Build()
            {
                var result = fields.Count == 0 ? DefaultInstance : new UnknownFieldSet(fields);
                fields = new SortedDictionary<int, UnknownField>();
                return result;
            }
        }
    }
}
