// Stand-in for the protobuf-csharp-port 2.4 ByteString (Google.ProtocolBuffers): an immutable byte sequence.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString : IEnumerable<byte>, IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);
        private readonly byte[] bytes;

        private ByteString(byte[] bytes) { this.bytes = bytes; }

        internal static ByteString AttachBytes(byte[] bytes) { return new ByteString(bytes); }

        public static ByteString Empty { get { return empty; } }
        public int Length { get { return bytes.Length; } }
        public bool IsEmpty { get { return bytes.Length == 0; } }

        public static ByteString CopyFrom(params byte[] data) { return new ByteString((byte[])data.Clone()); }

        public byte[] ToByteArray() { return (byte[])bytes.Clone(); }

        public IEnumerator<byte> GetEnumerator() { return ((IEnumerable<byte>)bytes).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public bool Equals(ByteString other)
        {
            if (ReferenceEquals(other, null)) return false;
            return ((ReadOnlySpan<byte>)bytes).SequenceEqual(other.bytes);
        }
        public override bool Equals(object obj) { return Equals(obj as ByteString); }
        public override int GetHashCode()
        {
            int hash = 23;
            foreach (byte b in bytes) hash = (hash << 5) + hash + b;
            return hash;
        }
        public static bool operator ==(ByteString b1, ByteString b2)
        {
            if (ReferenceEquals(b1, b2)) return true;
            if (ReferenceEquals(b1, null)) return false;
            return b1.Equals(b2);
        }
        public static bool operator !=(ByteString b1, ByteString b2) { return !(b1 == b2); }
    }
}
