/*
 * Builds the protocol buffer file descriptor for the metadata settings message, which relies on
 * the descriptor owned by MetadataAreaSettingElement. The static constructor decodes the Base64
 * descriptor bytes and passes them to the library together with that dependency. The assigner
 * callback then stores the root, the first message type and an accessor table for seven
 * properties. It also returns a registry carrying both this file's extensions and the
 * dependency's.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class MetadataSetting {
    #region Static variables
    /// <summary>
    /// Descriptor for message type 0, the only one this file exposes; it remains null until the
    /// assigner has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__Descriptor;
    /// <summary>
    /// Pairs each of the message's fields with the matching property on the message and on its
    /// builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MetadataSetting, global::Elravo.Common.Descriptor.Element.MetadataSetting.Builder> internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Contributes no extensions; the assigner calls it before it calls the dependency's
    /// registration method.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static MetadataSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVNZXRhZGF0YVNldHRpbmcucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkVsZW1lbnQaIE1ldGFkYXRhQXJlYVNldHRpbmdFbGVtZW50LnByb3Rv",
            "IoMDCg9NZXRhZGF0YVNldHRpbmcSHwoRaXNfYXV0b19kaXNjb3ZlcnkYASAB",
            "KAg6BHRydWUSFAoMb2NyX2xhbmd1YWdlGAIgASgJEhoKEnByZXNjYW5faW1h",
            "Z2VfZGF0YRgDIAEoDBJPChFzY2FuX2JhcmNvZGVfYXJlYRgEIAMoCzI0LlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuTWV0YWRhdGFBcmVhU2V0",
            "dGluZxJSChRiYXJjb2RlX2FyZWFfc2V0dGluZxgFIAMoCzI0LlJvZGVtLkNv",
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuTWV0YWRhdGFBcmVhU2V0dGluZxJU",
            "ChZ6b25hbF9vY3JfYXJlYV9zZXR0aW5nGAYgAygLMjQuUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudC5NZXRhZGF0YUFyZWFTZXR0aW5nEiIKE3No",
            "b3VsZF91c2VfbWV0YWRhdGEYByABKAg6BWZhbHNlQkIKL2NvbS5icm90aGVy",
            "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5lbGVtZW50Qg9NZXRhZGF0",
            "YVNldHRpbmc="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Taking index 0 relies on the message's position inside the descriptor bytes rather than
        // on its name.
        internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__Descriptor = Descriptor.MessageTypes[0];
        // The seven names follow the message's field order by index, so the first field maps to
        // IsAutoDiscovery and the seventh to ShouldUseMetadata. Reordering the names without
        // reordering the fields breaks the mapping.
        internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MetadataSetting, global::Elravo.Common.Descriptor.Element.MetadataSetting.Builder>(internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__Descriptor,
                new string[] { "IsAutoDiscovery", "OcrLanguage", "PrescanImageData", "ScanBarcodeArea", "BarcodeAreaSetting", "ZonalOcrAreaSetting", "ShouldUseMetadata", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Adds the dependency's extensions to the same registry, so options in this descriptor
        // that use them can be resolved.
        MetadataAreaSettingElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading MetadataAreaSettingElement.Descriptor runs that class's static constructor first,
      // so the dependency is fully built before this file links against it. The list has to match
      // the imports recorded in the descriptor bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          MetadataAreaSettingElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
