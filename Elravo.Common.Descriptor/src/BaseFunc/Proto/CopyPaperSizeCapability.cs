/*
 * Builds the protobuf descriptor for the CopyPaperSizeCapability message, exposed through Items
 * and DefaultValue, against the paper size element file it imports. The static constructor
 * supplies the decoded descriptor bytes and the dependency list to the library. The library calls
 * the assigner, which records the root file, picks the first message type and builds the field
 * accessor table, then returns an extension registry. All these fields are static and are written
 * during type initialization.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyPaperSizeCapability {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeCapability__Descriptor;
    /// <summary>
    /// Lets descriptor-driven protobuf code read and write the message's fields by descriptor
    /// instead of through typed properties, on both the message and its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Receives the caller's registry and adds nothing to it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return CopyPaperSizeCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyPaperSizeCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1Db3B5UGFwZXJTaXplQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQmFzZUZ1bmMaGkNvcHlQYXBlclNpemVFbGVtZW50LnBy",
            "b3RvIp8BChdDb3B5UGFwZXJTaXplQ2FwYWJpbGl0eRI9CgVpdGVtcxgBIAMo",
            "DjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVBhcGVy",
            "U2l6ZRJFCg1kZWZhdWx0X3ZhbHVlGAIgASgOMi4uUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRWxlbWVudC5Db3B5UGFwZXJTaXplQksKMGNvbS5icm90aGVy",
            "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNlZnVuY0IXQ29weVBh",
            "cGVyU2l6ZUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        // Created inside the callback so it can include extensions from the element file, whose
        // static constructor has already run.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The second argument lists the descriptors that type references in the embedded data are
      // resolved against; here that is only the paper size element file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
