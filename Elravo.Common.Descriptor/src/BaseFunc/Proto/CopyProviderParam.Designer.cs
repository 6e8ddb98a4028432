using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyProviderParam {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam, global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyProviderParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdDb3B5UHJvdmlkZXJQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQmFzZUZ1bmMaD0NvcHlQYXJhbS5wcm90byJUChFDb3B5UHJvdmlk",
            "ZXJQYXJhbRI/Cgpjb3B5X3BhcmFtGAEgAigLMisuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMuQ29weVBhcmFtQkUKMGNvbS5icm90aGVyLnBu",
            "cy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNlZnVuY0IRQ29weVByb3Zp",
            "ZGVyUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam, global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__Descriptor,
                new string[] { "CopyParam", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
