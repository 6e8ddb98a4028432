/*
 * Builds the protocol buffer file descriptor for a copy fit-to-page capability message, whose
 * fields are exposed as Items and DefaultValue. The file imports nothing, so its static
 * constructor passes an empty dependency array and the assigner registers no other files'
 * extensions. CopyEnlargeReduceCapability reads Descriptor as one of its dependencies, which runs
 * this constructor before that file is built.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyFitToPageCapability {
    #region Extension registration
    /// <summary>
    /// Empty because the file declares no extensions; CopyEnlargeReduceCapability's assigner still
    /// calls it when gathering its own registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyFitToPageCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1Db3B5Rml0VG9QYWdlQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQmFzZUZ1bmMiPwoXQ29weUZpdFRvUGFnZUNhcGFiaWxp",
            "dHkSDQoFaXRlbXMYASADKAgSFQoNZGVmYXVsdF92YWx1ZRgCIAEoCEJLCjBj",
            "b20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1",
            "bmNCF0NvcHlGaXRUb1BhZ2VDYXBhYmlsaXR5"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        // With no imports, this registry receives nothing beyond what the empty call below adds,
        // which is no extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array matches the file having no imports; an import added to the decoded bytes
      // would also need its descriptor listed here.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}
