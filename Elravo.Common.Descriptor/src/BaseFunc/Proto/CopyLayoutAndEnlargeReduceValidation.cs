/*
 * Builds the protocol buffer file descriptor for a message that combines a layout list with
 * enlarge/reduce validation entries, exposed as IsValid, ItemsLayout and ItemsEnlargeReduce. The
 * static constructor links the decoded Base64 bytes against CopyLayoutElement and
 * CopyEnlargeReduceValidationElement. Reading the second import's Descriptor runs its constructor,
 * which in turn reads CopyValueRange, CopyEnlargeReduceTypeElement and CopyPaperSizeScaleElement.
 * A whole chain of file descriptors is therefore built, once, the first time this class is
 * touched.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutAndEnlargeReduceValidation {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__Descriptor;
    /// <summary>
    /// Accessor table keyed to the message class and its Builder; it stays null until the assigner
    /// below fills it.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyLayoutAndEnlargeReduceValidation() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipDb3B5TGF5b3V0QW5kRW5sYXJnZVJlZHVjZVZhbGlkYXRpb24ucHJvdG8S",
            "IFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jGhdDb3B5TGF5b3V0",
            "RWxlbWVudC5wcm90bxooQ29weUVubGFyZ2VSZWR1Y2VWYWxpZGF0aW9uRWxl",
            "bWVudC5wcm90byLfAQokQ29weUxheW91dEFuZEVubGFyZ2VSZWR1Y2VWYWxp",
            "ZGF0aW9uEhAKCGlzX3ZhbGlkGAEgAigIEkEKDGl0ZW1zX2xheW91dBgCIAMo",
            "DjIrLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUxheW91",
            "dBJiChRpdGVtc19lbmxhcmdlX3JlZHVjZRgDIAMoCzJELlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkJhc2VGdW5jLkNvcHlFbmxhcmdlUmVkdWNlVmFsaWRh",
            "dGlvbkVsZW1lbnRCWAowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5k",
            "ZXNjcmlwdG9yLmJhc2VmdW5jQiRDb3B5TGF5b3V0QW5kRW5sYXJnZVJlZHVj",
            "ZVZhbGlkYXRpb24="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__Descriptor = Descriptor.MessageTypes[0];
        // IsValid binds to the first field, ItemsLayout to the second and ItemsEnlargeReduce to
        // the third; keep this order aligned with the descriptor's fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__Descriptor,
                new string[] { "IsValid", "ItemsLayout", "ItemsEnlargeReduce", });
        // Collects extensions from this file and both imports so the library can re-read the
        // descriptor's options with them.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceValidationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Order in this array must follow the import order recorded in the bytes, or the library
      // rejects the dependency list.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceValidationElement.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
