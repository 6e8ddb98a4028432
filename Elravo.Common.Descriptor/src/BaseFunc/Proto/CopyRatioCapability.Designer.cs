using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyRatioCapability {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyRatioCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlDb3B5UmF0aW9DYXBhYmlsaXR5LnByb3RvEiBSb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5CYXNlRnVuYxoUQ29weVZhbHVlUmFuZ2UucHJvdG8ibQoTQ29w",
            "eVJhdGlvQ2FwYWJpbGl0eRI/CgVpdGVtcxgBIAEoCzIwLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkJhc2VGdW5jLkNvcHlWYWx1ZVJhbmdlEhUKDWRlZmF1",
            "bHRfdmFsdWUYAiABKAVCRwowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1v",
            "bi5kZXNjcmlwdG9yLmJhc2VmdW5jQhNDb3B5UmF0aW9DYXBhYmlsaXR5"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
