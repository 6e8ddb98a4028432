// Device kit lower layer (written from the kit's calls): BER (ASN.1) values that SNMP messages are built from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// One BER-encoded value: a tag, a length and the contents. Decode reads any value an SNMP
    /// agent sends; the types the kit needs by name are the subclasses below.
    /// </summary>
    public abstract class BrAsn1Object
    {
        /// <summary>
        /// These are the universal tags for INTEGER, OCTET STRING, NULL, OBJECT IDENTIFIER and
        /// constructed SEQUENCE. After them come the SNMP application tags for IpAddress,
        /// Counter32, Gauge32 and TimeTicks, and the context tags SNMPv2 uses for varbind
        /// exceptions.
        /// </summary>
        public const byte TagInteger = 0x02;
        public const byte TagOctetString = 0x04;
        public const byte TagNull = 0x05;
        public const byte TagObjectIdentifier = 0x06;
        public const byte TagSequence = 0x30;
        public const byte TagIpAddress = 0x40;
        public const byte TagCounter32 = 0x41;
        public const byte TagGauge32 = 0x42;
        public const byte TagTimeTicks = 0x43;
        public const byte TagNoSuchObject = 0x80;
        public const byte TagNoSuchInstance = 0x81;
        public const byte TagEndOfMibView = 0x82;

        public byte Tag { get; protected set; }

        protected abstract byte[] EncodeContents();

        /// <summary>
        /// Writes tag, then length, then contents. The contents are encoded first because the
        /// length prefix depends on their size.
        /// </summary>
        public byte[] Encode()
        {
            var contents = EncodeContents();
            var stream = new MemoryStream();
            stream.WriteByte(Tag);
            WriteLength(stream, contents.Length);
            stream.Write(contents, 0, contents.Length);
            return stream.ToArray();
        }

        /// <summary>
        /// Lengths under 128 use the short form, a single byte. Longer ones use the long form: 0x80
        /// ORed with the count of big-endian length bytes, then those bytes. Example: 300 is
        /// 0x012C, so it writes 0x82 0x01 0x2C.
        /// </summary>
        private static void WriteLength(Stream stream, int length)
        {
            if (length < 0x80)
            {
                stream.WriteByte((byte)length);
                return;
            }
            var bytes = new List<byte>();
            for (var rest = length; rest > 0; rest >>= 8) bytes.Insert(0, (byte)(rest & 0xFF));
            stream.WriteByte((byte)(0x80 | bytes.Count));
            foreach (var b in bytes) stream.WriteByte(b);
        }

        public static BrAsn1Object Decode(byte[] data)
        {
            int position = 0;
            return Decode(data, ref position);
        }

        /// <summary>
        /// Reads one value starting at position and moves position past it, so callers can walk
        /// consecutive values in one buffer.
        /// </summary>
        public static BrAsn1Object Decode(byte[] data, ref int position)
        {
            if (position + 2 > data.Length) throw new BrAsn1Exception("truncated value");
            byte tag = data[position++];
            int length = data[position++];
            // In the long form, the low seven bits give how many length bytes follow. At most four
            // are accepted, and zero (indefinite length) is rejected.
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                if (count == 0 || count > 4 || position + count > data.Length) throw new BrAsn1Exception("bad length");
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | data[position++];
            }
            // The length < 0 check catches a four-byte length whose top bit is set, which turns
            // negative in the shifts.
            if (length < 0 || position + length > data.Length) throw new BrAsn1Exception("truncated value");
            // The contents are copied out, so the returned object does not share the input buffer.
            var contents = new byte[length];
            Array.Copy(data, position, contents, 0, length);
            position += length;
            switch (tag)
            {
                case TagInteger: return new BrAsn1Integer(BrAsn1Integer.DecodeSigned(contents));
                case TagOctetString: return new BrAsn1OctetString(contents);
                case TagObjectIdentifier: return new BrAsn1ObjectIdentifier(BrAsn1ObjectIdentifier.DecodeOid(contents));
                case TagCounter32:
                case TagGauge32:
                // These three are unsigned in SNMP. They are decoded without sign extension and
                // keep their own tag, so they re-encode the same way.
                case TagTimeTicks: return new BrAsn1Integer(BrAsn1Integer.DecodeUnsigned(contents), tag);
                case TagIpAddress: return new BrAsn1OctetString(contents, TagIpAddress);
                case TagNull:
                case TagNoSuchObject:
                case TagNoSuchInstance:
                case TagEndOfMibView: return new BrAsn1Null(tag);
                default:
                    // For any other tag, bit 0x20 marks a constructed value, and its contents are
                    // decoded recursively into a list; this is how the PDU tags 0xA0 to 0xA3
                    // become sequences. Anything else is kept as raw bytes under its tag.
                    if ((tag & 0x20) != 0) return new BrAsn1Sequence(tag, DecodeAll(contents));
                    return new BrAsn1OctetString(contents, tag);
            }
        }

        /// <summary>
        /// Decodes back-to-back values until the buffer is used up. An empty buffer gives an empty
        /// list, and a value running past the end throws BrAsn1Exception.
        /// </summary>
        internal static List<BrAsn1Object> DecodeAll(byte[] contents)
        {
            var items = new List<BrAsn1Object>();
            int position = 0;
            while (position < contents.Length) items.Add(Decode(contents, ref position));
            return items;
        }
    }

    public class BrAsn1Exception : Exception
    {
        public BrAsn1Exception(string message) : base(message) { }
    }

    public class BrAsn1Integer : BrAsn1Object
    {
        public long Value { get; }

        public BrAsn1Integer(long value) : this(value, TagInteger) { }

        public BrAsn1Integer(long value, byte tag)
        {
            Value = value;
            Tag = tag;
        }

        protected override byte[] EncodeContents()
        {
            var bytes = new List<byte>();
            long rest = Value;
            if (Tag != TagInteger)
            {
                // Counter, gauge and time ticks are unsigned: a leading zero keeps the top bit clear.
                do { bytes.Insert(0, (byte)(rest & 0xFF)); rest >>= 8; } while (rest > 0);
                // Example: 200 encodes as 0xC8, whose top bit is set, so the bytes become 0x00
                // 0xC8. Zero still yields one 0x00 byte because the do-loop always runs once.
                if ((bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
                return bytes.ToArray();
            }
            // Two's complement in the shortest form: low bytes are emitted until what remains is
            // only sign extension of the last byte. Example: 128 gives 0x80 with rest 0 but the
            // sign bit set, so one more 0x00 follows: 0x00 0x80. Example: -129 gives 0x7F with
            // rest -1 but the sign bit clear, then 0xFF: 0xFF 0x7F.
            while (true)
            {
                bytes.Insert(0, (byte)(rest & 0xFF));
                rest >>= 8;
                bool signClear = (bytes[0] & 0x80) == 0;
                if ((rest == 0 && signClear) || (rest == -1 && !signClear)) break;
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Starts from all ones when the first byte's top bit is set, so the shifts sign-extend.
        /// Example: 0xFF 0x7F gives -129. Empty contents read as 0.
        /// </summary>
        internal static long DecodeSigned(byte[] contents)
        {
            if (contents.Length == 0) return 0;
            long value = (contents[0] & 0x80) != 0 ? -1 : 0;
            foreach (var b in contents) value = (value << 8) | b;
            return value;
        }

        internal static long DecodeUnsigned(byte[] contents)
        {
            long value = 0;
            foreach (var b in contents) value = (value << 8) | b;
            return value;
        }

        public override string ToString() => Value.ToString();
    }

    public class BrAsn1OctetString : BrAsn1Object
    {
        public byte[] Value { get; }

        public BrAsn1OctetString(byte[] value) : this(value, TagOctetString) { }

        /// <summary>
        /// Text is carried as UTF-8, and null becomes empty contents.
        /// </summary>
        public BrAsn1OctetString(string value) : this(Encoding.UTF8.GetBytes(value ?? string.Empty)) { }

        public BrAsn1OctetString(byte[] value, byte tag)
        {
            Value = value ?? new byte[0];
            Tag = tag;
        }

        protected override byte[] EncodeContents() => Value;

        public override string ToString() => Encoding.UTF8.GetString(Value);
    }

    /// <summary>
    /// NULL, and the SNMPv2 exceptions noSuchObject, noSuchInstance and endOfMibView, which carry
    /// no contents either.
    /// </summary>
    public class BrAsn1Null : BrAsn1Object
    {
        public BrAsn1Null() : this(TagNull) { }

        public BrAsn1Null(byte tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// True for the three SNMPv2 exception markers, which an agent returns in place of a value.
        /// </summary>
        public bool IsException => Tag != TagNull;

        protected override byte[] EncodeContents() => new byte[0];
    }

    public class BrAsn1ObjectIdentifier : BrAsn1Object
    {
        public string Value { get; }

        public BrAsn1ObjectIdentifier(string value)
        {
            Value = value;
            Tag = TagObjectIdentifier;
        }

        protected override byte[] EncodeContents()
        {
            var parts = Value.Trim('.').Split('.');
            var bytes = new List<byte>();
            long first = long.Parse(parts[0]), second = parts.Length > 1 ? long.Parse(parts[1]) : 0;
            AppendBase128(bytes, first * 40 + second);
            for (int i = 2; i < parts.Length; i++) AppendBase128(bytes, long.Parse(parts[i]));
            return bytes.ToArray();
        }

        /// <summary>
        /// Base-128 with the most significant group first, and 0x80 set on every byte but the last.
        /// Example: 840 is 6*128+72, giving 0x86 0x48.
        /// </summary>
        private static void AppendBase128(List<byte> bytes, long value)
        {
            var group = new List<byte> { (byte)(value & 0x7F) };
            for (value >>= 7; value > 0; value >>= 7) group.Insert(0, (byte)(0x80 | (value & 0x7F)));
            bytes.AddRange(group);
        }

        /// <summary>
        /// Gathers seven bits per byte until a byte without 0x80 ends a subidentifier. The first
        /// subidentifier is split back into two arcs. Under 80 they are value/40 and value%40, so
        /// 43 gives 1.3; otherwise the first arc is 2 and the second is value-80.
        /// </summary>
        internal static string DecodeOid(byte[] contents)
        {
            var parts = new List<long>();
            long value = 0;
            bool first = true;
            foreach (var b in contents)
            {
                value = (value << 7) | (long)(b & 0x7F);
                if ((b & 0x80) != 0) continue;
                if (first)
                {
                    parts.Add(value < 80 ? value / 40 : 2);
                    parts.Add(value < 80 ? value % 40 : value - 80);
                    first = false;
                }
                else
                {
                    parts.Add(value);
                }
                value = 0;
            }
            return string.Join(".", parts);
        }

        public override string ToString() => Value;
    }

    public class BrAsn1Sequence : BrAsn1Object
    {
        public List<BrAsn1Object> Items { get; }

        public BrAsn1Sequence(params BrAsn1Object[] items) : this(TagSequence, new List<BrAsn1Object>(items)) { }

        public BrAsn1Sequence(byte tag, List<BrAsn1Object> items)
        {
            Tag = tag;
            Items = items;
        }

        protected override byte[] EncodeContents()
        {
            var stream = new MemoryStream();
            foreach (var item in Items)
            {
                var bytes = item.Encode();
                stream.Write(bytes, 0, bytes.Length);
            }
            return stream.ToArray();
        }
    }
}
