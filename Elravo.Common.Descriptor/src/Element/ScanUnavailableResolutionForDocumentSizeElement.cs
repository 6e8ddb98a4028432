/*
 * Builds, once per process, the descriptor of the .proto file that declares the
 * ScanUnavailableResolutionForDocumentSize message, from serialized descriptor bytes kept as
 * Base64 text. The static constructor hands those bytes, together with the already built
 * descriptors of DocumentSizeElement and ResolutionElement, to the library. The library's callback
 * stores the resulting file descriptor, picks out the message descriptor and builds the field
 * accessor table that the message class reads.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanUnavailableResolutionForDocumentSizeElement {
    
    #region Extension registration
    /// <summary>
    /// Adds nothing because this file declares no extensions; the assigner still calls it alongside
    /// the registrations of both dependencies.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Both fields stay null until the static constructor's assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static ScanUnavailableResolutionForDocumentSizeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjVTY2FuVW5hdmFpbGFibGVSZXNvbHV0aW9uRm9yRG9jdW1lbnRTaXplRWxl", 
            "bWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudBoZ", 
            "RG9jdW1lbnRTaXplRWxlbWVudC5wcm90bxoXUmVzb2x1dGlvbkVsZW1lbnQu", 
            "cHJvdG8isQEKKFNjYW5VbmF2YWlsYWJsZVJlc29sdXRpb25Gb3JEb2N1bWVu", 
            "dFNpemUSRAoNZG9jdW1lbnRfc2l6ZRgBIAIoDjItLlJvZGVtLkNvbW1vbi5E", 
            "ZXNjcmlwdG9yLkVsZW1lbnQuRG9jdW1lbnRTaXplEj8KCnJlc29sdXRpb24Y", 
            "AiADKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlJlc29s", 
            "dXRpb25CUwonY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlw", 
            "dG9yQihTY2FuVW5hdmFpbGFibGVSZXNvbHV0aW9uRm9yRG9jdW1lbnRTaXpl"));
      // InternalBuildGeneratedFileFrom calls this with the built root; its results must be in
      // place before the message class reads its Descriptor or accessor table.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads through the Descriptor property, which the line above has just set, and takes the
        // first message type.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__Descriptor = Descriptor.MessageTypes[0];
        // Each name is a C# property name of the message, matched by position to a field of the
        // descriptor.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__Descriptor,
                new string[] { "DocumentSize", "Resolution", });
        // The returned registry carries this file's extensions and those of both dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so both
      // dependency descriptors exist before this file is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.DocumentSizeElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
#endregion Designer generated code
