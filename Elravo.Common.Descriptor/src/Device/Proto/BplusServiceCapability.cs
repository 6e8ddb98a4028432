/*
 * Builds the protocol buffer descriptors for BplusServiceCapability and its nested
 * StringDictionary message from an embedded serialized descriptor. The static constructor joins
 * the Base64 chunks, decodes them and gives the bytes to the library builder. The builder calls
 * the assigner, which stores the file descriptor, two message descriptors and two accessor tables.
 * The outer message must be resolved first, since the nested descriptor is taken from the outer
 * descriptor's nested types.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Device.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BplusServiceCapability {
    #region Static variables
    /// <summary>
    /// Descriptor of the outer message, the first top-level type in the file.
    /// </summary>
    internal static global::Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__Descriptor;
    internal static global::Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Builder> internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__FieldAccessorTable;
    /// <summary>
    /// Descriptor for StringDictionary, reached only through the outer message's nested types, not
    /// the file's top-level list.
    /// </summary>
    internal static global::Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__Descriptor;
    /// <summary>
    /// Binds the Key and Value properties of each StringDictionary entry to its two fields, in that
    /// order.
    /// </summary>
    internal static global::Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder> internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static global::Google.ProtocolBuffers.Descriptors.FileDescriptor descriptor;
    #endregion

    #region Extensions
    /// <summary>
    /// Has an empty body because the file declares no extensions; callers may still pass a
    /// registry, and it is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    /// <summary>
    /// Runs once, before the first access to any static member. If it throws, every later use of
    /// the class throws TypeInitializationException.
    /// </summary>
    static BplusServiceCapability() {
      // If the joined text is not valid Base64, FromBase64String throws FormatException and the
      // type initializer fails.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxCcGx1c1NlcnZpY2VDYXBhYmlsaXR5LnByb3RvEh5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5EZXZpY2Ui5QQKFkJwbHVzU2VydmljZUNhcGFiaWxpdHkS",
            "GAoQZGVmYXVsdF9sYW5ndWFnZRgBIAIoCRITCgtiZW5lZml0X3VybBgCIAIo",
            "CRISCgplbnJvbGxfdXJsGAMgAigJEhQKDHJlZGlyZWN0X3VybBgEIAIoCRIR",
            "CglpY29uX2RhdGEYBSACKAwSGAoQaWNvbl9kYXRhX2Vucm9sbBgGIAIoDBJX",
            "CgZ0aXRsZXMYByADKAsyRy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5EZXZp",
            "Y2UuQnBsdXNTZXJ2aWNlQ2FwYWJpbGl0eS5TdHJpbmdEaWN0aW9uYXJ5El4K",
            "DXRpdGxlc19lbnJvbGwYCCADKAsyRy5Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5EZXZpY2UuQnBsdXNTZXJ2aWNlQ2FwYWJpbGl0eS5TdHJpbmdEaWN0aW9u",
            "YXJ5El0KDGRlc2NyaXB0aW9ucxgJIAMoCzJHLlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkRldmljZS5CcGx1c1NlcnZpY2VDYXBhYmlsaXR5LlN0cmluZ0Rp",
            "Y3Rpb25hcnkSZAoTZGVzY3JpcHRpb25zX2Vucm9sbBgKIAMoCzJHLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkRldmljZS5CcGx1c1NlcnZpY2VDYXBhYmls",
            "aXR5LlN0cmluZ0RpY3Rpb25hcnkSFwoPb25lX2JlbmVmaXRfdXJsGAsgASgJ",
            "Gi4KEFN0cmluZ0RpY3Rpb25hcnkSCwoDa2V5GAEgAigJEg0KBXZhbHVlGAIg",
            "AigJQkgKLmNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv",
            "ci5kZXZpY2VCFkJwbHVzU2VydmljZUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must be the first assignment: the next statement reads the Descriptor property, which
        // returns this field.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__Descriptor = Descriptor.MessageTypes[0];
        // Eleven names are matched by position to the outer message's fields. A field added to the
        // descriptor needs its name inserted at the matching index.
        internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Builder>(internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__Descriptor,
                new string[] { "DefaultLanguage", "BenefitUrl", "EnrollUrl", "RedirectUrl", "IconData", "IconDataEnroll", "Titles", "TitlesEnroll", "Descriptions", "DescriptionsEnroll", "OneBenefitUrl", });
        // Takes index 0 of the nested types, so it depends on the outer descriptor assigned a few
        // statements above.
        internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__Descriptor = internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability__Descriptor.NestedTypes[0];
        internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary, global::Elravo.Common.Descriptor.Device.BplusServiceCapability.Types.StringDictionary.Builder>(internal__static_Elravo_Common_Descriptor_Device_BplusServiceCapability_StringDictionary__Descriptor,
                new string[] { "Key", "Value", });
        // Returned to the builder; since RegisterAllExtensions adds nothing, the registry holds no
        // extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The builder parses descriptorData with no dependency files and only then calls the
      // assigner, so the static fields stay null until this call returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}
#endregion Designer generated code
