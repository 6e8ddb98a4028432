/*
 * Builds the protocol buffer file descriptor for a message that combines layout entries with a
 * copy-count entry, exposed as IsValid, ItemsLayout and ItemsNumCopies. The static constructor
 * decodes the embedded Base64 bytes and links them against CopyLayoutElement and CopyValueRange,
 * and the assigner then stores the file descriptor, selects the first message type and builds the
 * accessor table. CopyValueRange is also imported by CopyEnlargeReduceValidationElement, and both
 * files receive the same FileDescriptor instance from its Descriptor property.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutAndNumCopiesValidation {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner runs; reading it triggers the static constructor, which fills it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyLayoutAndNumCopiesValidation() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZDb3B5TGF5b3V0QW5kTnVtQ29waWVzVmFsaWRhdGlvbi5wcm90bxIgUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMaF0NvcHlMYXlvdXRFbGVt",
            "ZW50LnByb3RvGhRDb3B5VmFsdWVSYW5nZS5wcm90byLDAQogQ29weUxheW91",
            "dEFuZE51bUNvcGllc1ZhbGlkYXRpb24SEAoIaXNfdmFsaWQYASACKAgSQQoM",
            "aXRlbXNfbGF5b3V0GAIgAygOMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3Iu",
            "RWxlbWVudC5Db3B5TGF5b3V0EkoKEGl0ZW1zX251bV9jb3BpZXMYAyABKAsy",
            "MC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5VmFsdWVS",
            "YW5nZUJUCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0",
            "b3IuYmFzZWZ1bmNCIENvcHlMYXlvdXRBbmROdW1Db3BpZXNWYWxpZGF0aW9u"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Assigned after descriptor, since Descriptor reads that field; index 0 assumes this
        // message is the first one declared in the bytes.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__Descriptor = Descriptor.MessageTypes[0];
        // ItemsNumCopies is the third name, so it binds to the third field; the array's order is
        // the contract with the descriptor.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__Descriptor,
                new string[] { "IsValid", "ItemsLayout", "ItemsNumCopies", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading both Descriptor properties here forces their static constructors to finish before
      // this file is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
