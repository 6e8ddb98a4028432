/*
 * Holds the protocol buffer file descriptor for the PrintDocument message, built once in the
 * static constructor from embedded serialized descriptor bytes and the PrintTicketElement file
 * descriptor it depends on. An assigner callback stores the built descriptor, the message's
 * descriptor and its field accessor table in static fields, then returns an extension registry.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintDocumentElement {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_PrintDocument__Descriptor;
    /// <summary>
    /// Binds the PrintDocument message and its Builder to properties named in the string array,
    /// matched by position to the message's fields.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintDocument, global::Elravo.Common.Descriptor.Element.PrintDocument.Builder> internal__static_Elravo_Common_Descriptor_Element_PrintDocument__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty because this file declares no extensions, but the assigner still calls it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PrintDocumentElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpQcmludERvY3VtZW50RWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRWxlbWVudBoYUHJpbnRUaWNrZXRFbGVtZW50LnByb3RvIl8K",
            "DVByaW50RG9jdW1lbnQSPAoGdGlja2V0GAEgASgLMiwuUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudC5QcmludFRpY2tldBIQCghkb2N1bWVudBgC",
            "IAMoCUJACi9jb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0",
            "b3IuZWxlbWVudEINUHJpbnREb2N1bWVudA=="));
      // The build step invokes this callback with the finished root descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads the Descriptor property, so the field must be assigned on the line above first.
        internal__static_Elravo_Common_Descriptor_Element_PrintDocument__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_PrintDocument__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintDocument, global::Elravo.Common.Descriptor.Element.PrintDocument.Builder>(internal__static_Elravo_Common_Descriptor_Element_PrintDocument__Descriptor,
                new string[] { "Ticket", "Document", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Adds the dependency's extensions to the same registry.
        global::Elravo.Common.Descriptor.Element.PrintTicketElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading PrintTicketElement.Descriptor runs that class's static constructor first, so the
      // dependency is built before this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.PrintTicketElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}
