// Stand-in for the old Thrift C# runtime (Thrift.Protocol.TBase) and the field helpers the EDAM structs use.
using System;
using System.Collections.Generic;

namespace Thrift.Protocol
{
    public interface TBase
    {
        void Read(TProtocol iprot);
        void Write(TProtocol oprot);
    }

    /// <summary>
    /// Writes one field when it has a value; reads a struct field by field, skipping the unknown ones.
    /// </summary>
    public static class TFields
    {
        public static void WriteString(TProtocol oprot, short id, string value)
        {
            if (value == null) return;
            oprot.WriteFieldBegin(new TField(null, TType.String, id));
            oprot.WriteString(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteBinary(TProtocol oprot, short id, byte[] value)
        {
            if (value == null) return;
            oprot.WriteFieldBegin(new TField(null, TType.String, id));
            oprot.WriteBinary(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteBool(TProtocol oprot, short id, bool value)
        {
            oprot.WriteFieldBegin(new TField(null, TType.Bool, id));
            oprot.WriteBool(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteI16(TProtocol oprot, short id, short value)
        {
            oprot.WriteFieldBegin(new TField(null, TType.I16, id));
            oprot.WriteI16(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteI32(TProtocol oprot, short id, int value)
        {
            oprot.WriteFieldBegin(new TField(null, TType.I32, id));
            oprot.WriteI32(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteI64(TProtocol oprot, short id, long value)
        {
            oprot.WriteFieldBegin(new TField(null, TType.I64, id));
            oprot.WriteI64(value);
            oprot.WriteFieldEnd();
        }

        public static void WriteStruct(TProtocol oprot, short id, TBase value)
        {
            if (value == null) return;
            oprot.WriteFieldBegin(new TField(null, TType.Struct, id));
            value.Write(oprot);
            oprot.WriteFieldEnd();
        }

        public static void WriteList<T>(TProtocol oprot, short id, List<T> list) where T : TBase
        {
            if (list == null) return;
            oprot.WriteFieldBegin(new TField(null, TType.List, id));
            oprot.WriteListBegin(new TList(TType.Struct, list.Count));
            foreach (var item in list)
            {
                item.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }

        public static List<T> ReadList<T>(TProtocol iprot) where T : TBase, new()
        {
            TList header = iprot.ReadListBegin();
            var list = new List<T>(header.Count);
            for (int i = 0; i < header.Count; i++)
            {
                var item = new T();
                item.Read(iprot);
                list.Add(item);
            }
            iprot.ReadListEnd();
            return list;
        }

        public static T ReadStruct<T>(TProtocol iprot) where T : TBase, new()
        {
            var item = new T();
            item.Read(iprot);
            return item;
        }

        /// <summary>
        /// Hands each field to readField, which returns false for a field it does not take (unknown id or type).
        /// </summary>
        public static void ReadFields(TProtocol iprot, Func<TField, bool> readField)
        {
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                if (!readField(field))
                {
                    TProtocolUtil.Skip(iprot, field.Type);
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public static void WriteStructEnd(TProtocol oprot)
        {
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
    }
}
