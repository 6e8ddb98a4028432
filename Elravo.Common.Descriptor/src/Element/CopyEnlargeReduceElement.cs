/*
 * Builds the protobuf file descriptor for the CopyEnlargeReduce message, which sits in the Element
 * namespace and uses types from two other element files. The static constructor reads
 * CopyEnlargeReduceTypeElement.Descriptor and CopyPaperSizeScaleElement.Descriptor, so those files
 * are built first. The decoded bytes and both dependencies then go to the library. Through the
 * assigner callback, the code stores the root, caches the first message type and a four-entry
 * accessor table, and returns a registry filled by this file and both dependencies.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyEnlargeReduceElement {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #region Nested types
    /// <summary>
    /// Descriptor of the CopyEnlargeReduce message; null until the assigner has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__Descriptor;
    /// <summary>
    /// Accessor table for CopyEnlargeReduce and its Builder; the message type uses it to reach its
    /// fields by descriptor.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce, global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder> internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__FieldAccessorTable;
    #endregion
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first use of Descriptor or either internal field.
    /// </summary>
    static CopyEnlargeReduceElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Ch5Db3B5RW5sYXJnZVJlZHVjZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQaIkNvcHlFbmxhcmdlUmVkdWNlVHlwZUVs",
            "ZW1lbnQucHJvdG8aH0NvcHlQYXBlclNpemVTY2FsZUVsZW1lbnQucHJvdG8i",
            "2wEKEUNvcHlFbmxhcmdlUmVkdWNlElMKE2VubGFyZ2VfcmVkdWNlX3R5cGUY",
            "ASABKA4yNi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkNvcHlF",
            "bmxhcmdlUmVkdWNlVHlwZRINCgVyYXRpbxgCIAEoBRITCgtmaXRfdG9fcGFn",
            "ZRgDIAEoCBJNChBwYXBlcl9zaXplX3NjYWxlGAQgASgOMjMuUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5Db3B5UGFwZXJTaXplU2NhbGVCRQow",
            "Y29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmJhc2Vm",
            "dW5jQhFDb3B5RW5sYXJnZVJlZHVjZQ=="));
      // Invoked by the library after the file is built and linked to its two dependencies.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must follow the assignment of descriptor, since Descriptor returns that field; index 0
        // is the file's first message type.
        internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__Descriptor = Descriptor.MessageTypes[0];
        // The four names are paired with the message's fields by position. For example, "Ratio"
        // binds to the second field, so the order has to follow the descriptor data.
        internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce, global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder>(internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__Descriptor,
                new string[] { "EnlargeReduceType", "Ratio", "FitToPage", "PaperSizeScale", });
        // Fresh registry gathering extensions from this file and the two files it imports.
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // One call for each file in the dependency array below, so the registry covers every
        // direct import.
        global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The two dependencies must appear in the same order as the imports recorded in the
      // descriptor data. Reading their Descriptor properties here runs their static constructors
      // first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
