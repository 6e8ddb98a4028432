// Stand-in for the protobuf-csharp-port 2.4 descriptors (Google.ProtocolBuffers.Descriptors): built from the embedded FileDescriptorProto bytes, read with Google.Protobuf.
using System.Collections.Generic;
using System.Linq;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private FileDescriptor(gpr::FileDescriptorProto proto)
        {
            Name = proto.Name;
            Package = proto.Package;
            string prefix = string.IsNullOrEmpty(Package) ? "" : Package + ".";
            MessageTypes = proto.MessageType.Select(m => new MessageDescriptor(m, prefix)).ToList().AsReadOnly();
        }

        public string Name { get; private set; }
        public string Package { get; private set; }
        public IList<MessageDescriptor> MessageTypes { get; private set; }

        // The imported files are not needed to build this one; an import that no holder embeds is simply absent.
        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            var file = new FileDescriptor(gpr::FileDescriptorProto.Parser.ParseFrom(descriptorData));
            // The registry the assigner returns is ignored here, whereas the library parses the
            // descriptor again with that registry when it is not null.
            descriptorAssigner(file);
            return file;
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(gpr::DescriptorProto proto, string prefix)
        {
            Name = proto.Name;
            FullName = prefix + proto.Name;
            NestedTypes = proto.NestedType.Select(m => new MessageDescriptor(m, FullName + ".")).ToList().AsReadOnly();
        }

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public IList<MessageDescriptor> NestedTypes { get; private set; }
    }
}
