// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.FileType (its FileTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class FileTypeElement {

    /// <summary>
    /// Builds the protobuf file descriptor for the FileType enum's schema once, from bytes held
    /// inside the class, and exposes it through Descriptor. The static constructor decodes the
    /// base64 text and hands it to the library builder with no dependencies. The library then calls
    /// the assigner, which stores the root descriptor and returns an extension registry. That
    /// registry stays empty because RegisterAllExtensions adds nothing.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Written only by the assigner callback while the static constructor runs.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Any read of this static property runs the static constructor first, so the field is already
    /// assigned when it is returned.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static FileTypeElement() {
      // The pieces are joined before decoding, so where the text is split between literals does
      // not matter. Invalid base64 would throw here, during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVGaWxlVHlwZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw", 
            "dG9yLkVsZW1lbnQq8AIKCEZpbGVUeXBlEggKBEpQRUcQABIHCgNCTVAQARII", 
            "CgRUSUZGEAISBwoDUE5HEAMSBwoDWE1MEAQSBwoDUERGEAUSBwoDR0lGEAYS", 
            "CAoESFRNTBAHEgcKA1JURhAIEgcKA1RYVBAJEg4KCk1VTFRJX1RJRkYQChIH", 
            "CgNYUFMQCxIICgRQREZBEAwSDwoLUERGX0NPTVBBQ1QQDRIICgRKUDJLEA4S", 
            "DwoLRnVsbFRleHRQZGYQDxIPCgtEb2N1bWVudFBERhAQEggKBERvY3gQERII", 
            "CgRYbHN4EBISCAoEUHB0eBATEgkKBVBkZl9JEBQSCgoGVGlmZl9JEBUSCQoF", 
            "RlRJRkYQFhIQCgxQdXNoU2NhbkhUTUwQFxIUChBQdXNoU2NhbkhUTUxfUERG", 
            "EBgSDwoLUHVzaFNjYW5YUFMQGRILCgdTZXBUaWZmEBoSDwoLU2VwQ29tcFRp", 
            "ZmYQGxIQCgxNdWx0aVBhZ2VCbXAQHA=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means no other file descriptor is used to resolve this one. If
      // this call throws, every later access to the class fails with a type initialization error.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
