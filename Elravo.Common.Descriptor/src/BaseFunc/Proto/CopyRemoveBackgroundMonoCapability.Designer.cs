using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyRemoveBackgroundMonoCapability {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundMonoCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundMonoCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyRemoveBackgroundMonoCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihDb3B5UmVtb3ZlQmFja2dyb3VuZE1vbm9DYXBhYmlsaXR5LnByb3RvEiBS",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYxolQ29weVJlbW92ZUJh",
            "Y2tncm91bmRNb25vRWxlbWVudC5wcm90byLAAQoiQ29weVJlbW92ZUJhY2tn",
            "cm91bmRNb25vQ2FwYWJpbGl0eRJICgVpdGVtcxgBIAMoDjI5LlJvZGVtLkNv",
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVJlbW92ZUJhY2tncm91bmRN",
            "b25vElAKDWRlZmF1bHRfdmFsdWUYAiABKA4yOS5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5FbGVtZW50LkNvcHlSZW1vdmVCYWNrZ3JvdW5kTW9ub0JWCjBj",
            "b20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1",
            "bmNCIkNvcHlSZW1vdmVCYWNrZ3JvdW5kTW9ub0NhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundMonoCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundMonoCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundMonoCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundMonoCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMonoElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMonoElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
