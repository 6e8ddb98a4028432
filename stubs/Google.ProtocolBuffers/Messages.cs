// Stand-in for the protobuf-csharp-port 2.4 runtime (Google.ProtocolBuffers): message and builder bases, written from 031's generated code.
using System;
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        ByteString ToByteString();
        byte[] ToByteArray();
        IBuilderLite WeakCreateBuilderForType();
    }

    public interface IMessage : IMessageLite
    {
        MessageDescriptor DescriptorForType { get; }
        UnknownFieldSet UnknownFields { get; }
    }

    public interface IBuilderLite
    {
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessageLite WeakBuild();
        IMessageLite WeakBuildPartial();
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        protected abstract TMessage ThisMessage { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        protected virtual FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get { return null; } }
        public virtual MessageDescriptor DescriptorForType
        {
            // This gives null when no accessor table is supplied, where the library's
            // GeneratedMessage always reads the descriptor from its accessor table.
            get { var table = InternalFieldAccessors; return table == null ? null : table.Descriptor; }
        }
        /// <summary>
        /// This is always true unless a generated message overrides it. The library's base checks
        /// required fields through the descriptor instead.
        /// </summary>
        public virtual bool IsInitialized { get { return true; } }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        public UnknownFieldSet UnknownFields { get { return unknownFields; } }
        internal void SetUnknownFields(UnknownFieldSet fields) { unknownFields = fields ?? UnknownFieldSet.DefaultInstance; }

        public void WriteTo(Stream output)
        {
            var coded = CodedOutputStream.CreateInstance(output);
            WriteTo(coded);
            coded.Flush();
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[SerializedSize];
            var coded = CodedOutputStream.CreateInstance(data);
            WriteTo(coded);
            // The library checks here that the writer filled the array exactly (CheckNoSpaceLeft),
            // so a SerializedSize that disagrees with WriteTo throws there. In this stub the
            // mismatch passes, leaving zero bytes at the end or failing inside Google.Protobuf.
            coded.Flush();
            return data;
        }

        public ByteString ToByteString() { return ByteString.AttachBytes(ToByteArray()); }

        IBuilderLite IMessageLite.WeakCreateBuilderForType() { return CreateBuilderForType(); }

        // Two messages are equal when they are of one type and write the same bytes (set fields and unknown fields alike).
        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other)) return true;
            var message = other as TMessage;
            if (message == null) return false;
            return ByteString.AttachBytes(ToByteArray()).Equals(ByteString.AttachBytes(message.ToByteArray()));
        }

        public override int GetHashCode() { return ByteString.AttachBytes(ToByteArray()).GetHashCode(); }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilderLite
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public virtual TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(MessageBeingBuilt);
            }
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(MessageBeingBuilt).AsInvalidProtocolBufferException();
            }
            return BuildPartial();
        }

        public virtual TBuilder MergeFrom(IMessage other)
        {
            // The library throws ArgumentException when the other message has a different
            // descriptor, whereas this stub merges that message's serialized bytes instead.
            if (other is TMessage)
            {
                return MergeFrom((TMessage)other);
            }
            // Another type: take over what it writes, as the wire format allows.
            return MergeFrom(other.ToByteString());
        }

        public virtual TBuilder MergeFrom(ICodedInputStream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(ByteString data) { return MergeFrom(data, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.ToByteArray(), extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data) { return MergeFrom(data, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            ThrowHelper.ThrowIfNull(data, "data");
            return MergeChecked(CodedInputStream.CreateInstance(data), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input) { return MergeFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            ThrowHelper.ThrowIfNull(input, "input");
            return MergeChecked(CodedInputStream.CreateInstance(input), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input) { return MergeDelimitedFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            ThrowHelper.ThrowIfNull(input, "input");
            int size = CodedInputStream.ReadRawVarint32(input);
            byte[] data = new byte[size];
            int read = 0;
            while (read < size)
            {
                int n = input.Read(data, read, size - read);
                if (n <= 0) throw InvalidProtocolBufferException.TruncatedMessage();
                read += n;
            }
            return MergeFrom(data, extensionRegistry);
        }

        private TBuilder MergeChecked(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            try
            {
                return MergeFrom(input, extensionRegistry);
            }
            catch (Google.Protobuf.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.SetUnknownFields(value); }
        }

        public virtual TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            if (unknownFields != null && unknownFields.FieldDictionary.Count > 0)
            {
                UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            }
            return ThisBuilder;
        }

        protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
            ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return unknownFields.MergeFieldFrom(tag, input);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry) { return MergeFrom(input, registry); }
        IMessageLite IBuilderLite.WeakBuild() { return Build(); }
        IMessageLite IBuilderLite.WeakBuildPartial() { return BuildPartial(); }
    }

    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry();
        private ExtensionRegistry() { }
        public static ExtensionRegistry Empty { get { return empty; } }
        public static ExtensionRegistry CreateInstance() { return new ExtensionRegistry(); }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message) { }
        public static InvalidProtocolBufferException InvalidTag() { return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero)."); }
        public static InvalidProtocolBufferException TruncatedMessage() { return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly."); }
        public static InvalidProtocolBufferException InvalidEndTag() { return new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag."); }
    }

    public sealed class UninitializedMessageException : Exception
    {
        /// <summary>
        /// The library's message lists the paths of the missing fields, whereas this one names only
        /// the message's full name, or its CLR type name when there is no descriptor.
        /// </summary>
        public UninitializedMessageException(IMessage message)
            : base("Message missing required fields: " + (message.DescriptorForType != null ? message.DescriptorForType.FullName : message.GetType().Name)) { }
        public InvalidProtocolBufferException AsInvalidProtocolBufferException() { return new InvalidProtocolBufferException(Message); }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
    {
        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames)
        {
            Descriptor = descriptor;
            PropertyNames = propertyNames;
        }
        public MessageDescriptor Descriptor { get; private set; }
        public string[] PropertyNames { get; private set; }
    }
}
