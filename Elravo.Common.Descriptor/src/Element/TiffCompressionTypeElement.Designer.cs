#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Element {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TiffCompressionTypeElement {
    #region Static variables
    private static pbd::FileDescriptor descriptor;

    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static TiffCompressionTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBUaWZmQ29tcHJlc3Npb25UeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29t", 
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudCouChNUaWZmQ29tcHJlc3Npb25UeXBl", 
            "EgcKA0xaVxAAEgYKAkczEAESBgoCRzQQAkJGCi9jb20uYnJvdGhlci5wbnMu", 
            "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuZWxlbWVudEITVGlmZkNvbXByZXNz", 
            "aW9uVHlwZQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
