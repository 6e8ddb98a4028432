/*
 * Builds a protocol-buffer file descriptor at type initialization from the embedded Base64 data
 * and keeps it for later lookups. The assigner callback runs once the library has built the
 * descriptor. It stores the root, takes its first message type, and builds a field accessor table
 * that ties that type to the generated message and builder classes. Because all of this happens in
 * the static constructor, the runtime finishes it before any static member, including Descriptor,
 * is first read. RegisterAllExtensions adds nothing, so the registry handed back to the library is
 * empty.
 */
using pb = global::Google.ProtocolBuffers;
namespace Elravo.Common.Descriptor.Element.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FileCompression {
    #region Static variables
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_FileCompression__Descriptor;
    /// <summary>
    /// Maps descriptor fields to generated properties by name, using the name array built in the
    /// assigner, so those names must match the generated property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FileCompression, global::Elravo.Common.Descriptor.Element.FileCompression.Builder> internal__static_Elravo_Common_Descriptor_Element_FileCompression__FieldAccessorTable;
    private static pb::Descriptors.FileDescriptor descriptor;
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    
    #region Descriptor
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static FileCompression() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChVGaWxlQ29tcHJlc3Npb24ucHJvdG8SH1JvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQiUQoPRmlsZUNvbXByZXNzaW9uEgsKA21p",
            "bhgBIAIoARILCgNtYXgYAiACKAESDQoFZGVsdGEYAyACKAESFQoNc2V0dGlu",
            "Z192YWx1ZRgEIAIoAUJCCi9jb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9u",
            "LmRlc2NyaXB0b3IuZWxlbWVudEIPRmlsZUNvbXByZXNzaW9u"));
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        descriptor = root;
        // Assumes the embedded data declares the wanted message first, since index zero is taken
        // without checking.
        internal__static_Elravo_Common_Descriptor_Element_FileCompression__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_FileCompression__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FileCompression, global::Elravo.Common.Descriptor.Element.FileCompression.Builder>(internal__static_Elravo_Common_Descriptor_Element_FileCompression__Descriptor,
                new string[] { "Min", "Max", "Delta", "SettingValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the descriptor is built with no dependencies on other files.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
