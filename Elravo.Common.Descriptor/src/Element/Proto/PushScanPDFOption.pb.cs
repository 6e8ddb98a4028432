/*
 * Builds the protocol buffer file descriptor for the PushScanPDFOption message when this type
 * initializes, and exposes it through Descriptor. The static constructor decodes an embedded
 * Base64 serialized descriptor and hands it to the library. The library then calls back into the
 * assigner, which stores the result and fills the message descriptor and field accessor table that
 * the message classes read.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  /// <summary>Holder for reflection information generated from PushScanPDFOption.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class PushScanPDFOption {
    #region Static variables
    /// <summary>
    /// Stays null until the assigner runs during static construction.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__Descriptor;
    /// <summary>
    /// Maps the property names Image, Secure, Searchable and HighCompression onto the message and
    /// its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PushScanPDFOption, global::Elravo.Common.Descriptor.Element.PushScanPDFOption.Builder> internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only inside the assigner callback, not directly by the constructor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    static PushScanPDFOption() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdQdXNoU2NhblBERk9wdGlvbi5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRWxlbWVudCJ7ChFQdXNoU2NhblBERk9wdGlvbhITCgVpbWFnZRgB",
            "IAEoCDoEdHJ1ZRIVCgZzZWN1cmUYAiABKAg6BWZhbHNlEhkKCnNlYXJjaGFi",
            "bGUYAyABKAg6BWZhbHNlEh8KEGhpZ2hfY29tcHJlc3Npb24YBCABKAg6BWZh",
            "bHNlQkQKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv",
            "ci5lbGVtZW50QhFQdXNoU2NhblBERk9wdGlvbg=="));
      // InternalBuildGeneratedFileFrom calls this with the built root and uses the returned
      // registry.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Takes the first message type in the file as this message's descriptor.
        internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PushScanPDFOption, global::Elravo.Common.Descriptor.Element.PushScanPDFOption.Builder>(internal__static_Elravo_Common_Descriptor_Element_PushScanPDFOption__Descriptor,
                new string[] { "Image", "Secure", "Searchable", "HighCompression", });
        // The registry stays empty because RegisterAllExtensions adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the file depends on no other descriptors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    /// <summary>
    /// Has no body, so callers' registries come back unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
