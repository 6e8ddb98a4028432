// Generated from ScanDocumentElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanDocumentElement {
    /// <summary>
    /// Message descriptor for ScanDocument, assigned inside the assigner callback in the static
    /// constructor below.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanDocument__Descriptor;
    /// <summary>
    /// Lets the library read and write ScanDocument and its Builder by field name, built from the
    /// descriptor above.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanDocument, global::Elravo.Common.Descriptor.Element.ScanDocument.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanDocument__FieldAccessorTable;

    /// <summary>
    /// Empty, so the registry handed back to the library holds no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once before first use of the class, so Descriptor and both internal fields are set
    /// before callers reach them.
    /// </summary>
    static ScanDocumentElement() {
      // The pieces are joined before decoding, so their order must not change.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlTY2FuRG9jdW1lbnRFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50IpQBCgxTY2FuRG9jdW1lbnQSRAoNZG9jdW1lbnRf", 
            "c2l6ZRgBIAEoDjItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQu", 
            "RG9jdW1lbnRTaXplEj4KC2N1c3RvbV9zaXplGAIgASgLMikuUm9kZW0uQ29t", 
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SZWN0U2l6ZQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads through Descriptor, so the line before must run first; index 0 assumes this
        // message is the first type in the file.
        internal__static_Elravo_Common_Descriptor_Element_ScanDocument__Descriptor = Descriptor.MessageTypes[0];
        // The two names must follow the field order of the message descriptor.
        internal__static_Elravo_Common_Descriptor_Element_ScanDocument__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanDocument, global::Elravo.Common.Descriptor.Element.ScanDocument.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanDocument__Descriptor,
                new string[] { "DocumentSize", "CustomSize", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed; the library calls the assigner with the built root.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
