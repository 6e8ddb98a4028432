/*
 * Constructs the protobuf file descriptor for the CopyPaperTypeCapability message, whose fields
 * are Items and DefaultValue, and exposes it through Descriptor. The embedded bytes are built
 * against the paper type element file, and reading that file's Descriptor triggers its own
 * initialization first. The assigner callback then stores the root, the first message type and a
 * reflection accessor table. Nothing is registered by this file itself, so the registry returned
 * from the callback holds only what the element file registers.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// A static holder with the same simple name as the message class in
  /// Elravo.Common.Descriptor.BaseFunc; code that needs the message type must use that namespace,
  /// not this Proto one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyPaperTypeCapability {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperTypeCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperTypeCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    /// <summary>
    /// Read inside the assigner right after the field is set; outside callers get the stored root
    /// without rebuilding it.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return CopyPaperTypeCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyPaperTypeCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1Db3B5UGFwZXJUeXBlQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQmFzZUZ1bmMaGkNvcHlQYXBlclR5cGVFbGVtZW50LnBy",
            "b3RvIp8BChdDb3B5UGFwZXJUeXBlQ2FwYWJpbGl0eRI9CgVpdGVtcxgBIAMo",
            "DjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVBhcGVy",
            "VHlwZRJFCg1kZWZhdWx0X3ZhbHVlGAIgASgOMi4uUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRWxlbWVudC5Db3B5UGFwZXJUeXBlQksKMGNvbS5icm90aGVy",
            "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNlZnVuY0IXQ29weVBh",
            "cGVyVHlwZUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperTypeCapability__Descriptor = Descriptor.MessageTypes[0];
        // The generic arguments must be the message class and its nested Builder, since the table
        // resolves the listed property names on those two types.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperTypeCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperTypeCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperTypeCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyPaperTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
