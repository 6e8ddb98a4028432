/*
 * Initializes the protobuf reflection metadata for the CopyPaperSizeScaleCapability message, with
 * fields accessed as Items and DefaultValue. Decoding the embedded Base64 yields the serialized
 * file descriptor, which the library builds with the paper size scale element file as its sole
 * dependency before handing the root to the assigner. The assigner fills the three static fields
 * in order (root file, message descriptor, accessor table) because each later step reads the one
 * before it.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// The class has only static members, and the debugger attribute keeps Just My Code stepping from
  /// entering them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyPaperSizeScaleCapability {
    #region Static variables
    /// <summary>
    /// Descriptor of the message at index 0 of the built file, used as the key for the accessor
    /// table built right after it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeScaleCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeScaleCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return CopyPaperSizeScaleCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyPaperSizeScaleCapability() {
      // The pieces only decode correctly as one joined string, so the chunks must stay in this
      // order to produce valid bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJDb3B5UGFwZXJTaXplU2NhbGVDYXBhYmlsaXR5LnByb3RvEiBSb2RlbS5D", 
            "b21tb24uRGVzY3JpcHRvci5CYXNlRnVuYxofQ29weVBhcGVyU2l6ZVNjYWxl", 
            "RWxlbWVudC5wcm90byKuAQocQ29weVBhcGVyU2l6ZVNjYWxlQ2FwYWJpbGl0", 
            "eRJCCgVpdGVtcxgBIAMoDjIzLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs", 
            "ZW1lbnQuQ29weVBhcGVyU2l6ZVNjYWxlEkoKDWRlZmF1bHRfdmFsdWUYAiAB", 
            "KA4yMy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkNvcHlQYXBl", 
            "clNpemVTY2FsZUJQCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRl", 
            "c2NyaXB0b3IuYmFzZWZ1bmNCHENvcHlQYXBlclNpemVTY2FsZUNhcGFiaWxp", 
            "dHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeScaleCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeScaleCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyPaperSizeScaleCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        // The registry is handed back to the library, carrying whatever this file and the scale
        // element file register.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
