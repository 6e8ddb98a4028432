/*
 * Builds the descriptor for a schema with one message type and sets up the reflection tables its
 * generated message class relies on. The static constructor passes the decoded bytes along with
 * the Descriptor of two imported schema files. Reading those properties triggers their static
 * constructors, so both dependencies exist before this file is built. The builder then calls the
 * assigner. It stores the root, takes the first message type and builds a field accessor table
 * from two property names. It also gathers the extension registrations of this file and both
 * imports into one registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanUnavailableDocumentSizeForAdvancedFunctionElement {
    #region Static variables
    /// <summary>
    /// Null until the assigner runs; afterwards it holds MessageTypes[0] of this file's descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__Descriptor;
    /// <summary>
    /// Links the message descriptor's fields to properties of the message type and its Builder,
    /// matched through the name array supplied in the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__FieldAccessorTable;
    #endregion
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Assigned once inside the assigner; the message descriptor and accessor table below are
    /// derived from it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor access
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Static constructor
    static ScanUnavailableDocumentSizeForAdvancedFunctionElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CjtTY2FuVW5hdmFpbGFibGVEb2N1bWVudFNpemVGb3JBZHZhbmNlZEZ1bmN0" +
          "aW9uRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl" +
          "bWVudBohU2NhbkFkdmFuY2VkRnVuY3Rpb25FbGVtZW50LnByb3RvGhlEb2N1" +
          "bWVudFNpemVFbGVtZW50LnByb3RvIskBCi5TY2FuVW5hdmFpbGFibGVEb2N1" +
          "bWVudFNpemVGb3JBZHZhbmNlZEZ1bmN0aW9uElAKEWFkdmFuY2VkX2Z1bmN0" +
          "aW9uGAEgAigOMjUuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5T" +
          "Y2FuQWR2YW5jZWRGdW5jdGlvbhJFCg5kb2N1bWVudF9zaXplcxgCIAMoDjIt" +
          "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRG9jdW1lbnRTaXpl" +
          "QlkKJ2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvckIu" +
          "U2NhblVuYXZhaWxhYmxlRG9jdW1lbnRTaXplRm9yQWR2YW5jZWRGdW5jdGlv" +
          "bg==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must run after descriptor is set, because Descriptor reads that field; index 0 selects
        // the first message in the serialized schema.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__Descriptor = Descriptor.MessageTypes[0];
        // The names are matched to the descriptor's fields in field order, so the first string
        // pairs with the first field and the second with the second; adding or reordering fields
        // requires updating this array in step.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__Descriptor,
                new string[] { "AdvancedFunction", "DocumentSizes", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Imported files contribute their registrations to the same registry, so the returned
        // registry covers this file together with both dependencies.
        global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Each listed descriptor must correspond to a file that the serialized data imports; the
      // builder links this file's references to types in those two files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DocumentSizeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
