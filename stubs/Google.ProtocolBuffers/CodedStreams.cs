// Stand-in for the protobuf-csharp-port 2.4 coded streams (Google.ProtocolBuffers); the wire format itself is done by Google.Protobuf.
using System;
using System.Collections.Generic;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5,
        }

        public static WireType GetTagWireType(uint tag) { return (WireType)(tag & 7); }
        public static int GetTagFieldNumber(uint tag) { return (int)(tag >> 3); }
        public static uint MakeTag(int fieldNumber, WireType wireType) { return (uint)(fieldNumber << 3) | (uint)wireType; }
        public static bool IsEndGroupTag(uint tag) { return GetTagWireType(tag) == WireType.EndGroup; }
    }

    public interface ICodedInputStream
    {
        bool IsAtEnd { get; }
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadDouble(ref double value);
        bool ReadFloat(ref float value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadUInt32(ref uint value);
        bool ReadFixed64(ref ulong value);
        bool ReadFixed32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
            where T : struct, IComparable, IFormattable;
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite;
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        /// <summary>
        /// Every read goes through Google.Protobuf, so a bad or truncated input throws
        /// Google.Protobuf.InvalidProtocolBufferException rather than this namespace's type, unlike
        /// the library. Only merges that begin from a byte array or a Stream, through MergeChecked,
        /// convert it.
        /// </summary>
        private readonly gp::CodedInputStream input;

        private CodedInputStream(gp::CodedInputStream input) { this.input = input; }

        public static CodedInputStream CreateInstance(byte[] data) { return new CodedInputStream(new gp::CodedInputStream(data)); }
        public static CodedInputStream CreateInstance(Stream stream) { return new CodedInputStream(new gp::CodedInputStream(stream, true)); }

        internal static int ReadRawVarint32(Stream stream)
        {
            int result = 0;
            // This stops after five bytes and throws malformed when the fifth still has its
            // continuation bit set. The library's stream varint reader goes on to ten bytes and
            // drops the upper bits, so a negative length written as a ten-byte varint fails here.
            for (int shift = 0; shift < 32; shift += 7)
            {
                int b = stream.ReadByte();
                if (b < 0) throw InvalidProtocolBufferException.TruncatedMessage();
                result |= (b & 0x7f) << shift;
                if ((b & 0x80) == 0) return result;
            }
            throw new InvalidProtocolBufferException("CodedInputStream encountered a malformed varint.");
        }

        public bool IsAtEnd { get { return input.IsAtEnd; } }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            if (input.IsAtEnd)
            {
                fieldTag = 0;
                return false;
            }
            fieldTag = input.ReadTag();
            return fieldTag != 0;
        }

        public bool ReadDouble(ref double value) { value = input.ReadDouble(); return true; }
        public bool ReadFloat(ref float value) { value = input.ReadFloat(); return true; }
        public bool ReadUInt64(ref ulong value) { value = input.ReadUInt64(); return true; }
        public bool ReadInt64(ref long value) { value = input.ReadInt64(); return true; }
        public bool ReadInt32(ref int value) { value = input.ReadInt32(); return true; }
        public bool ReadUInt32(ref uint value) { value = input.ReadUInt32(); return true; }
        public bool ReadFixed64(ref ulong value) { value = input.ReadFixed64(); return true; }
        public bool ReadFixed32(ref uint value) { value = input.ReadFixed32(); return true; }
        public bool ReadBool(ref bool value) { value = input.ReadBool(); return true; }
        public bool ReadString(ref string value) { value = input.ReadString(); return true; }
        public bool ReadBytes(ref ByteString value) { value = ByteString.AttachBytes(input.ReadBytes().ToByteArray()); return true; }

        // A number that the enum does not define is handed back in 'unknown' and the field stays as it was.
        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = input.ReadEnum();
            return ToEnum(number, ref value, out unknown);
        }

        private static bool ToEnum<T>(int number, ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T)Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            byte[] data = input.ReadBytes().ToByteArray();
            // Each nested message is read from a fresh Google.Protobuf stream, so nesting depth
            // does not add up across levels. The library's ReadMessage counts depth on one stream
            // and stops at its recursion limit.
            builder.WeakMergeFrom(CreateInstance(data), extensionRegistry);
        }

        // Reads the packed (length-delimited) form as well as one plain value.
        private void ReadRepeated<T>(uint fieldTag, ICollection<T> list, Func<gp::CodedInputStream, T> read)
        {
            // One call takes one plain value or one packed run, and the caller's tag loop brings
            // the next element. The library's array readers, including ReadStringArray and
            // ReadMessageArray, keep reading while the next tag repeats the same field.
            if (WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited)
            {
                var packed = new gp::CodedInputStream(input.ReadBytes().ToByteArray());
                while (!packed.IsAtEnd) list.Add(read(packed));
            }
            else
            {
                list.Add(read(input));
            }
        }

        public void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
            where T : struct, IComparable, IFormattable
        {
            var numbers = new List<int>();
            ReadRepeated(fieldTag, numbers, s => s.ReadEnum());
            unknown = null;
            foreach (int number in numbers)
            {
                T value = default(T);
                object rawValue;
                if (ToEnum(number, ref value, out rawValue))
                {
                    list.Add(value);
                }
                else
                {
                    if (unknown == null) unknown = new List<object>();
                    unknown.Add(rawValue);
                }
            }
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list) { list.Add(input.ReadString()); }
        public void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list) { ReadRepeated(fieldTag, list, s => s.ReadBool()); }
        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list) { ReadRepeated(fieldTag, list, s => s.ReadInt32()); }
    }

    public interface ICodedOutputStream
    {
        void Flush();
        void WriteTag(int fieldNumber, WireFormat.WireType type);
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteFixed32(int fieldNumber, string fieldName, uint value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, IComparable, IFormattable;
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteBoolArray(int fieldNumber, string fieldName, IEnumerable<bool> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly gp::CodedOutputStream output;

        private CodedOutputStream(gp::CodedOutputStream output) { this.output = output; }

        public static CodedOutputStream CreateInstance(Stream stream) { return new CodedOutputStream(new gp::CodedOutputStream(stream, true)); }
        public static CodedOutputStream CreateInstance(byte[] data) { return new CodedOutputStream(new gp::CodedOutputStream(data)); }

        public void Flush() { output.Flush(); }

        public void WriteTag(int fieldNumber, WireFormat.WireType type) { output.WriteTag(fieldNumber, (gp::WireFormat.WireType)type); }

        public void WriteDouble(int fieldNumber, string fieldName, double value) { WriteTag(fieldNumber, WireFormat.WireType.Fixed64); output.WriteDouble(value); }
        public void WriteFloat(int fieldNumber, string fieldName, float value) { WriteTag(fieldNumber, WireFormat.WireType.Fixed32); output.WriteFloat(value); }
        public void WriteUInt64(int fieldNumber, string fieldName, ulong value) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteUInt64(value); }
        public void WriteInt64(int fieldNumber, string fieldName, long value) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteInt64(value); }
        public void WriteInt32(int fieldNumber, string fieldName, int value) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteInt32(value); }
        public void WriteUInt32(int fieldNumber, string fieldName, uint value) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteUInt32(value); }
        public void WriteFixed64(int fieldNumber, string fieldName, ulong value) { WriteTag(fieldNumber, WireFormat.WireType.Fixed64); output.WriteFixed64(value); }
        public void WriteFixed32(int fieldNumber, string fieldName, uint value) { WriteTag(fieldNumber, WireFormat.WireType.Fixed32); output.WriteFixed32(value); }
        public void WriteBool(int fieldNumber, string fieldName, bool value) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteBool(value); }
        public void WriteString(int fieldNumber, string fieldName, string value) { WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited); output.WriteString(value); }
        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            output.WriteBytes(gp::ByteString.CopyFrom(value.ToByteArray()));
        }
        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue) { WriteTag(fieldNumber, WireFormat.WireType.Varint); output.WriteEnum(value); }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, IComparable, IFormattable
        {
            foreach (T value in list) WriteEnum(fieldNumber, fieldName, ((IConvertible)value).ToInt32(null), value);
        }
        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list) WriteMessage(fieldNumber, fieldName, value);
        }
        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list) { foreach (var v in list) WriteString(fieldNumber, fieldName, v); }
        public void WriteBoolArray(int fieldNumber, string fieldName, IEnumerable<bool> list) { foreach (var v in list) WriteBool(fieldNumber, fieldName, v); }
        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list) { foreach (var v in list) WriteInt32(fieldNumber, fieldName, v); }

        public static int ComputeTagSize(int fieldNumber) { return gp::CodedOutputStream.ComputeTagSize(fieldNumber); }
        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFloatSize(int fieldNumber, float value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeUInt64SizeNoTag(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeInt64SizeNoTag(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeFixed64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFixed32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }
        public static int ComputeStringSize(int fieldNumber, string value) { return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value); }
        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeEnumSizeNoTag(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessageLite value) { return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value); }
        public static int ComputeUInt64SizeNoTag(ulong value) { return gp::CodedOutputStream.ComputeUInt64Size(value); }
        public static int ComputeInt64SizeNoTag(long value) { return gp::CodedOutputStream.ComputeInt64Size(value); }
        public static int ComputeInt32SizeNoTag(int value) { return gp::CodedOutputStream.ComputeInt32Size(value); }
        public static int ComputeUInt32SizeNoTag(uint value) { return gp::CodedOutputStream.ComputeUInt32Size(value); }
        public static int ComputeEnumSizeNoTag(int value) { return gp::CodedOutputStream.ComputeEnumSize(value); }
        public static int ComputeStringSizeNoTag(string value) { return gp::CodedOutputStream.ComputeStringSize(value); }
        public static int ComputeBytesSizeNoTag(ByteString value)
        {
            return gp::CodedOutputStream.ComputeLengthSize(value.Length) + value.Length;
        }
        public static int ComputeMessageSizeNoTag(IMessageLite value)
        {
            int size = value.SerializedSize;
            return gp::CodedOutputStream.ComputeLengthSize(size) + size;
        }
    }
}
