/*
 * Moves a Thrift protocol past a value the reader does not want by reading and throwing away that
 * value according to its wire type, recursing into containers and structs. TSet and TStruct carry
 * the header data that the begin calls of the protocol exchange.
 */
using System;
using System.Collections.Generic;

namespace Thrift.Protocol
{
    public static class TProtocolUtil
    {
        /// <summary>
        /// Each branch calls the matching Read methods in the order a real reader would, so the
        /// protocol ends up just after the skipped value; a type with no case reads nothing.
        /// </summary>
        public static void Skip(TProtocol prot, TType type)
        {
            switch (type)
            {
                case TType.Bool:
                    prot.ReadBool();
                    break;
                case TType.Byte:
                    prot.ReadByte();
                    break;
                case TType.I16:
                    prot.ReadI16();
                    break;
                case TType.I32:
                    prot.ReadI32();
                    break;
                case TType.I64:
                    prot.ReadI64();
                    break;
                case TType.Double:
                    prot.ReadDouble();
                    break;
                case TType.String:
                    // Strings are skipped as raw bytes through ReadBinary, so no text is decoded.
                    prot.ReadBinary();
                    break;
                case TType.Struct:
                    prot.ReadStructBegin();
                    // A struct ends with a field header of type Stop; each earlier field is
                    // skipped by its own type and closed with ReadFieldEnd. For example, two
                    // fields followed by Stop make three ReadFieldBegin calls.
                    while (true)
                    {
                        TField field = prot.ReadFieldBegin();
                        if (field.Type == TType.Stop)
                        {
                            break;
                        }
                        Skip(prot, field.Type);
                        prot.ReadFieldEnd();
                    }
                    prot.ReadStructEnd();
                    break;
                case TType.Map:
                    TMap map = prot.ReadMapBegin();
                    // Each of map.Count entries is one key followed by one value, so a map of 3
                    // entries makes 6 recursive skips.
                    for (int i = 0; i < map.Count; i++)
                    {
                        Skip(prot, map.KeyType);
                        Skip(prot, map.ValueType);
                    }
                    prot.ReadMapEnd();
                    break;
                case TType.Set:
                    TSet set = prot.ReadSetBegin();
                    // Sets and lists skip Count elements of a single element type; a Count of zero
                    // reads only the begin and end markers.
                    for (int i = 0; i < set.Count; i++)
                    {
                        Skip(prot, set.ElementType);
                    }
                    prot.ReadSetEnd();
                    break;
                case TType.List:
                    TList list = prot.ReadListBegin();
                    for (int i = 0; i < list.Count; i++)
                    {
                        Skip(prot, list.ElementType);
                    }
                    prot.ReadListEnd();
                    break;
            }
        }
    }

    /// <summary>
    /// Holds a set header's element type and element count, as ReadSetBegin returns them.
    /// </summary>
    public struct TSet
    {
        private TType elementType;
        private int count;

        public TSet(TType elementType, int count)
        {
            this.elementType = elementType;
            this.count = count;
        }

        public TType ElementType { get { return this.elementType; } set { this.elementType = value; } }

        public int Count { get { return this.count; } set { this.count = value; } }
    }

    /// <summary>
    /// Holds only a struct name, which travels with the struct begin calls.
    /// </summary>
    public struct TStruct
    {
        /// <summary>
        /// Struct name.
        /// </summary>
        private string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="TStruct"/> struct.
        /// </summary>
        /// <param name="name">Name of the struct.</param>
        public TStruct(string name)
        {
            this.name = name;
        }

        public string Name { get { return name; } set { name = value; } }
    }
}
