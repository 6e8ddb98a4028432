// Stand-in for the old Thrift C# runtime (Thrift.Protocol): wire types, headers and the binary protocol.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15,
    }

    public enum TMessageType
    {
        Call = 1,
        Reply = 2,
        Exception = 3,
        Oneway = 4,
    }

    public struct TField
    {
        public TField(string name, TType type, short id)
        {
            Name = name;
            Type = type;
            ID = id;
        }

        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count)
        {
            KeyType = keyType;
            ValueType = valueType;
            Count = count;
        }

        public TType KeyType { get; set; }
        public TType ValueType { get; set; }
        public int Count { get; set; }
    }

    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqID)
        {
            Name = name;
            Type = type;
            SeqID = seqID;
        }

        public string Name { get; set; }
        public TMessageType Type { get; set; }
        public int SeqID { get; set; }
    }

    public abstract class TProtocol
    {
        protected TTransport trans;

        protected TProtocol(TTransport trans)
        {
            this.trans = trans;
        }

        public TTransport Transport => trans;

        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteMapBegin(TMap map);
        public abstract void WriteMapEnd();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteSetBegin(TSet set);
        public abstract void WriteSetEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteByte(sbyte b);
        public abstract void WriteI16(short i16);
        public abstract void WriteI32(int i32);
        public abstract void WriteI64(long i64);
        public abstract void WriteDouble(double d);
        public abstract void WriteBinary(byte[] b);
        public void WriteString(string s) => WriteBinary(Encoding.UTF8.GetBytes(s));

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public abstract byte[] ReadBinary();
        public string ReadString() => Encoding.UTF8.GetString(ReadBinary());
    }

    /// <summary>
    /// Strict binary protocol: big-endian numbers, length-prefixed strings, versioned message headers.
    /// </summary>
    public class TBinaryProtocol : TProtocol
    {
        const uint VERSION_MASK = 0xffff0000;
        const uint VERSION_1 = 0x80010000;

        public TBinaryProtocol(TTransport trans) : base(trans)
        {
        }

        public override void WriteMessageBegin(TMessage message)
        {
            WriteI32(unchecked((int)(VERSION_1 | (uint)message.Type)));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public override void WriteMessageEnd() { }
        public override void WriteStructBegin(TStruct struc) { }
        public override void WriteStructEnd() { }

        public override void WriteFieldBegin(TField field)
        {
            WriteByte((sbyte)field.Type);
            WriteI16(field.ID);
        }

        public override void WriteFieldEnd() { }
        public override void WriteFieldStop() => WriteByte((sbyte)TType.Stop);

        public override void WriteMapBegin(TMap map)
        {
            WriteByte((sbyte)map.KeyType);
            WriteByte((sbyte)map.ValueType);
            WriteI32(map.Count);
        }

        public override void WriteMapEnd() { }

        public override void WriteListBegin(TList list)
        {
            WriteByte((sbyte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd() { }

        public override void WriteSetBegin(TSet set)
        {
            WriteByte((sbyte)set.ElementType);
            WriteI32(set.Count);
        }

        public override void WriteSetEnd() { }
        public override void WriteBool(bool b) => WriteByte(b ? (sbyte)1 : (sbyte)0);
        public override void WriteByte(sbyte b) => trans.Write(new[] { (byte)b }, 0, 1);
        public override void WriteI16(short i16) => WriteBigEndian(i16, 2);
        public override void WriteI32(int i32) => WriteBigEndian(i32, 4);
        public override void WriteI64(long i64) => WriteBigEndian(i64, 8);
        public override void WriteDouble(double d) => WriteI64(BitConverter.DoubleToInt64Bits(d));

        public override void WriteBinary(byte[] b)
        {
            WriteI32(b.Length);
            trans.Write(b, 0, b.Length);
        }

        void WriteBigEndian(long value, int size)
        {
            var buffer = new byte[size];
            for (int i = size - 1; i >= 0; i--)
            {
                buffer[i] = (byte)value;
                value >>= 8;
            }
            trans.Write(buffer, 0, size);
        }

        public override TMessage ReadMessageBegin()
        {
            uint header = unchecked((uint)ReadI32());
            // Only versioned headers are accepted: a header without the version bits always throws
            // here, unlike Thrift's TBinaryProtocol, whose default non-strict reading also accepts
            // the older unversioned form.
            if ((header & VERSION_MASK) != VERSION_1)
            {
                throw new TProtocolException("Bad version in ReadMessageBegin: " + header);
            }
            var message = new TMessage();
            message.Type = (TMessageType)(header & 0xff);
            message.Name = ReadString();
            message.SeqID = ReadI32();
            return message;
        }

        public override void ReadMessageEnd() { }
        public override TStruct ReadStructBegin() => new TStruct();
        public override void ReadStructEnd() { }

        public override TField ReadFieldBegin()
        {
            var field = new TField();
            field.Type = (TType)ReadByte();
            if (field.Type != TType.Stop)
            {
                field.ID = ReadI16();
            }
            return field;
        }

        public override void ReadFieldEnd() { }

        public override TMap ReadMapBegin()
        {
            var keyType = (TType)ReadByte();
            var valueType = (TType)ReadByte();
            return new TMap(keyType, valueType, ReadI32());
        }

        public override void ReadMapEnd() { }

        public override TList ReadListBegin()
        {
            var elementType = (TType)ReadByte();
            return new TList(elementType, ReadI32());
        }

        public override void ReadListEnd() { }

        public override TSet ReadSetBegin()
        {
            var elementType = (TType)ReadByte();
            return new TSet(elementType, ReadI32());
        }

        public override void ReadSetEnd() { }
        public override bool ReadBool() => ReadByte() == 1;
        public override sbyte ReadByte() => (sbyte)ReadBytes(1)[0];
        public override short ReadI16() => (short)ReadBigEndian(2);
        public override int ReadI32() => (int)ReadBigEndian(4);
        public override long ReadI64() => ReadBigEndian(8);
        public override double ReadDouble() => BitConverter.Int64BitsToDouble(ReadI64());
        public override byte[] ReadBinary() => ReadBytes(ReadI32());

        byte[] ReadBytes(int size)
        {
            if (size < 0)
            {
                throw new TProtocolException("Negative length: " + size);
            }
            var buffer = new byte[size];
            trans.ReadAll(buffer, 0, size);
            return buffer;
        }

        long ReadBigEndian(int size)
        {
            long value = 0;
            foreach (var b in ReadBytes(size))
            {
                value = (value << 8) | b;
            }
            // Sign-extend the shorter integer types.
            int shift = 64 - size * 8;
            return (value << shift) >> shift;
        }
    }

    public class TProtocolException : TException
    {
        public TProtocolException(string message) : base(message)
        {
        }
    }
}
