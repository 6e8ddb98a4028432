using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyQualityCapability {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyQualityCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyQualityCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyQualityCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtDb3B5UXVhbGl0eUNhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkJhc2VGdW5jGhhDb3B5UXVhbGl0eUVsZW1lbnQucHJvdG8i",
            "mQEKFUNvcHlRdWFsaXR5Q2FwYWJpbGl0eRI7CgVpdGVtcxgBIAMoDjIsLlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVF1YWxpdHkSQwoN",
            "ZGVmYXVsdF92YWx1ZRgCIAEoDjIsLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkVsZW1lbnQuQ29weVF1YWxpdHlCSAovY29tLmJyb3RoZXIucG5zLnJvZGVt",
            "LmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCFUNvcHlRdWFsaXR5Q2FwYWJp",
            "bGl0eQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyQualityCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyQualityCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyQualityCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyQualityCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyQualityElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyQualityElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
