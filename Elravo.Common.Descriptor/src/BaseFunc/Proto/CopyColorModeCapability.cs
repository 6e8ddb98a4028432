/*
 * Builds and holds the Protocol Buffers file descriptor for the CopyColorModeCapability message,
 * whose two fields appear as the properties Items and DefaultValue. The static constructor decodes
 * the embedded base64 descriptor and builds it against the one imported CopyColorModeElement
 * descriptor. The assigner callback then stores the result, takes the first message type and
 * builds the field accessor table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using pbw = global::Google.ProtocolBuffers.WireFormat;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyColorModeCapability {
    #region Static variables
    /// <summary>
    /// Set only by the assigner to the file's first message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyColorModeCapability__Descriptor;
    /// <summary>
    /// Pairs "Items" and "DefaultValue" with the descriptor's fields by position, so the name order
    /// must follow the field order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyColorModeCapability__FieldAccessorTable;
    #endregion
    static pbd::FileDescriptor descriptor;
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Reading CopyColorModeElement.Descriptor in the dependency array runs that class's static
    /// constructor first, so the imported file is ready when this one is linked.
    /// </summary>
    static CopyColorModeCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Ch1Db3B5Q29sb3JNb2RlQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQmFzZUZ1bmMaGkNvcHlDb2xvck1vZGVFbGVtZW50LnByb3RvIp8BChdDb3B5Q29sb3JNb2RlQ2Fw",
            "YWJpbGl0eRI9CgVpdGVtcxgBIAMoDjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUNv",
            "bG9yTW9kZRJFCg1kZWZhdWx0X3ZhbHVlGAIgASgOMi4uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVu",
            "dC5Db3B5Q29sb3JNb2RlQksKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNl",
            "ZnVuY0IXQ29weUNvbG9yTW9kZUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned before the next statement because the Descriptor getter returns this field.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyColorModeCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyColorModeCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyColorModeCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyColorModeCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        // The local RegisterAllExtensions call adds nothing, since that method is empty. The call
        // for the imported file adds whatever extensions that file declares.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyColorModeElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] { global::Elravo.Common.Descriptor.Element.CopyColorModeElement.Descriptor, }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
