/*
 * Builds the protocol buffer descriptor for the BolServiceCapability message once per process,
 * from serialized descriptor bytes embedded as Base64 text. The static constructor decodes those
 * bytes and passes them to the library's file builder with no dependency files. The builder then
 * calls back into an assigner delegate, which fills the static fields. Because a static
 * constructor finishes before any static member is first read, Descriptor and both internal fields
 * are already set when callers reach them.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Device.Proto {
  /// <summary>
  /// The debugger steps over this class rather than into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BolServiceCapability {
    #region Static variables
    /// <summary>
    /// Descriptor of the file's first top-level message, assigned only inside the assigner
    /// delegate.
    /// </summary>
    internal static global::Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__Descriptor;
    /// <summary>
    /// Reflection table that pairs each message field, by its position in the descriptor, with the
    /// property name listed at the same index.
    /// </summary>
    internal static global::Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BolServiceCapability, global::Elravo.Common.Descriptor.Device.BolServiceCapability.Builder> internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static global::Google.ProtocolBuffers.Descriptors.FileDescriptor descriptor;
    #endregion

    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static BolServiceCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpCb2xTZXJ2aWNlQ2FwYWJpbGl0eS5wcm90bxIeUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRGV2aWNlIrQBChRCb2xTZXJ2aWNlQ2FwYWJpbGl0eRIQCghi",
            "YXNlX3VybBgBIAIoCRIRCglsb2dpbl91cmwYAiACKAkSEgoKbG9nb3V0X3Vy",
            "bBgDIAEoCRITCgthcGlfdmVyc2lvbhgEIAIoCRIcChRjYXBhYmlsaXRpZXNf",
            "dmVyc2lvbhgFIAEoCRIVCg1zYWxlc19jb21wYW55GAYgASgJEhkKEXNlcnZp",
            "Y2VfYXZhaWxhYmxlGAcgAygJQkYKLmNvbS5icm90aGVyLnBucy5yb2RlbS5j",
            "b21tb24uZGVzY3JpcHRvci5kZXZpY2VCFEJvbFNlcnZpY2VDYXBhYmlsaXR5"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads the Descriptor property, so it relies on descriptor having been assigned on the
        // line above.
        internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__Descriptor = Descriptor.MessageTypes[0];
        // Names must stay in the descriptor's field order, because the table pairs them by
        // position; swapping two entries would attach accessors to the wrong fields.
        internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.BolServiceCapability, global::Elravo.Common.Descriptor.Device.BolServiceCapability.Builder>(internal__static_Elravo_Common_Descriptor_Device_BolServiceCapability__Descriptor,
                new string[] { "BaseUrl", "LoginUrl", "LogoutUrl", "ApiVersion", "CapabilitiesVersion", "SalesCompany", "ServiceAvailable", });
        // RegisterAllExtensions adds nothing, so the registry handed back to the builder is empty.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this file resolves no other descriptor files; the builder parses the
      // bytes and then invokes the assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}
#endregion Designer generated code
