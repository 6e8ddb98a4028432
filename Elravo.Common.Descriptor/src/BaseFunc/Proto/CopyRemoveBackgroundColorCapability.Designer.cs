using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyRemoveBackgroundColorCapability {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyRemoveBackgroundColorCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CilDb3B5UmVtb3ZlQmFja2dyb3VuZENvbG9yQ2FwYWJpbGl0eS5wcm90bxIg",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMaJkNvcHlSZW1vdmVC",
            "YWNrZ3JvdW5kQ29sb3JFbGVtZW50LnByb3RvIsMBCiNDb3B5UmVtb3ZlQmFj",
            "a2dyb3VuZENvbG9yQ2FwYWJpbGl0eRJJCgVpdGVtcxgBIAMoDjI6LlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVJlbW92ZUJhY2tncm91",
            "bmRDb2xvchJRCg1kZWZhdWx0X3ZhbHVlGAIgASgOMjouUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudC5Db3B5UmVtb3ZlQmFja2dyb3VuZENvbG9y",
            "QlcKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5i",
            "YXNlZnVuY0IjQ29weVJlbW92ZUJhY2tncm91bmRDb2xvckNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColorElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColorElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
