// Stand-in for the protobuf-csharp-port 2.4 descriptors (Google.ProtocolBuffers.Descriptors): built from the embedded FileDescriptorProto bytes, read with Google.Protobuf.
using System.Collections.Generic;
using System.Linq;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private FileDescriptor(gpr::FileDescriptorProto proto, FileDescriptor[] dependencies)
        {
            Name = proto.Name;
            Package = proto.Package;
            // An imported file that no holder embeds stays out; the file is built without it.
            Dependencies = (dependencies ?? new FileDescriptor[0]).Where(d => d != null).ToList().AsReadOnly();
            string prefix = string.IsNullOrEmpty(Package) ? "" : Package + ".";
            MessageTypes = proto.MessageType.Select(m => new MessageDescriptor(m, this, null, prefix)).ToList().AsReadOnly();
            EnumTypes = proto.EnumType.Select(e => new EnumDescriptor(e, prefix)).ToList().AsReadOnly();
        }

        public string Name { get; private set; }
        public string Package { get; private set; }
        public IList<FileDescriptor> Dependencies { get; private set; }
        public IList<MessageDescriptor> MessageTypes { get; private set; }
        public IList<EnumDescriptor> EnumTypes { get; private set; }

        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            var proto = gpr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
            var file = new FileDescriptor(proto, dependencies);
            descriptorAssigner(file);
            return file;
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(gpr::DescriptorProto proto, FileDescriptor file, MessageDescriptor containingType, string prefix)
        {
            Name = proto.Name;
            FullName = prefix + proto.Name;
            File = file;
            ContainingType = containingType;
            Fields = proto.Field.Select(f => new FieldDescriptor(f, this)).ToList().AsReadOnly();
            NestedTypes = proto.NestedType.Select(m => new MessageDescriptor(m, file, this, FullName + ".")).ToList().AsReadOnly();
            EnumTypes = proto.EnumType.Select(e => new EnumDescriptor(e, FullName + ".")).ToList().AsReadOnly();
        }

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public FileDescriptor File { get; private set; }
        public MessageDescriptor ContainingType { get; private set; }
        public IList<FieldDescriptor> Fields { get; private set; }
        public IList<MessageDescriptor> NestedTypes { get; private set; }
        public IList<EnumDescriptor> EnumTypes { get; private set; }

        public FieldDescriptor FindFieldByNumber(int number) { return Fields.FirstOrDefault(f => f.FieldNumber == number); }
        public FieldDescriptor FindFieldByName(string name) { return Fields.FirstOrDefault(f => f.Name == name); }
    }

    public sealed class FieldDescriptor
    {
        internal FieldDescriptor(gpr::FieldDescriptorProto proto, MessageDescriptor containingType)
        {
            Name = proto.Name;
            FullName = containingType.FullName + "." + proto.Name;
            FieldNumber = proto.Number;
            IsRequired = proto.Label == gpr::FieldDescriptorProto.Types.Label.Required;
            IsRepeated = proto.Label == gpr::FieldDescriptorProto.Types.Label.Repeated;
            ContainingType = containingType;
        }

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public int FieldNumber { get; private set; }
        public bool IsRequired { get; private set; }
        public bool IsRepeated { get; private set; }
        public MessageDescriptor ContainingType { get; private set; }
    }

    public sealed class EnumDescriptor
    {
        internal EnumDescriptor(gpr::EnumDescriptorProto proto, string prefix)
        {
            Name = proto.Name;
            FullName = prefix + proto.Name;
            Values = proto.Value.Select(v => new EnumValueDescriptor(v.Name, v.Number)).ToList().AsReadOnly();
        }

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public IList<EnumValueDescriptor> Values { get; private set; }
        public EnumValueDescriptor FindValueByNumber(int number) { return Values.FirstOrDefault(v => v.Number == number); }
    }

    public sealed class EnumValueDescriptor
    {
        internal EnumValueDescriptor(string name, int number) { Name = name; Number = number; }
        public string Name { get; private set; }
        public int Number { get; private set; }
    }
}
