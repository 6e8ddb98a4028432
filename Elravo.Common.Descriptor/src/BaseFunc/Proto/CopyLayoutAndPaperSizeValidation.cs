/*
 * Builds, once per application domain, the protobuf reflection data for the validation message
 * whose fields are exposed as IsValid, ItemsLayout and ItemsPaperSize. The static constructor
 * decodes the embedded descriptor bytes and has the library build a file descriptor linked to the
 * two element files it imports. The library then calls the assigner, which stores the result in
 * static fields. Touching any static member runs that constructor first, so Descriptor is filled
 * before any caller reads it.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// A debugger using Just My Code steps over this class. It holds only descriptor state, while the
  /// message type of the same name sits one namespace up, in Elravo.Common.Descriptor.BaseFunc.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutAndPaperSizeValidation {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__FieldAccessorTable;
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
      get { return CopyLayoutAndPaperSizeValidation.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyLayoutAndPaperSizeValidation() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZDb3B5TGF5b3V0QW5kUGFwZXJTaXplVmFsaWRhdGlvbi5wcm90bxIgUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMaF0NvcHlMYXlvdXRFbGVt",
            "ZW50LnByb3RvGhpDb3B5UGFwZXJTaXplRWxlbWVudC5wcm90byLBAQogQ29w",
            "eUxheW91dEFuZFBhcGVyU2l6ZVZhbGlkYXRpb24SEAoIaXNfdmFsaWQYASAC",
            "KAgSQQoMaXRlbXNfbGF5b3V0GAIgAygOMisuUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRWxlbWVudC5Db3B5TGF5b3V0EkgKEGl0ZW1zX3BhcGVyX3NpemUY",
            "AyADKA4yLi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkNvcHlQ",
            "YXBlclNpemVCVAowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNj",
            "cmlwdG9yLmJhc2VmdW5jQiBDb3B5TGF5b3V0QW5kUGFwZXJTaXplVmFsaWRh",
            "dGlvbg=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__Descriptor = Descriptor.MessageTypes[0];
        // Each name is matched to a message field and resolved by reflection to the matching
        // properties on the message and its Builder, so the list has to follow the message's
        // fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__Descriptor,
                new string[] { "IsValid", "ItemsLayout", "ItemsPaperSize", });
        // This file's own registration adds nothing; the registry gathers whatever the imported
        // element files register and is handed back to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
			global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so both
      // imported files exist before their types are referenced.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
