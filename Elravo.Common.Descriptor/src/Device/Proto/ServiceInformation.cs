/*
 * Builds the protocol buffer file descriptor for the ServiceInformation message, which depends on
 * three other descriptor files. The static constructor decodes the embedded bytes and asks the
 * library to link them against the SubscriptionServiceCapability, BplusServiceCapability and
 * BolServiceCapability descriptors, in that order. Once linking is done, the assigner stores the
 * root and takes its first message type. It then builds a four-entry accessor table and returns a
 * registry that merges the extensions of this file and of all three dependencies.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ServiceInformation {
      /// <summary>
      /// Filled by the assigner; stays null if building the descriptor throws.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__Descriptor;
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.ServiceInformation, global::Elravo.Common.Descriptor.Device.ServiceInformation.Builder> internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__FieldAccessorTable;
  
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Getter only; the backing field is written once, from the assigner delegate.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor
    static ServiceInformation() {
      // Decoding runs before the dependency array below is created, so a Base64 error surfaces
      // before any of the three dependency classes is touched.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhTZXJ2aWNlSW5mb3JtYXRpb24ucHJvdG8SHlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkRldmljZRojU3Vic2NyaXB0aW9uU2VydmljZUNhcGFiaWxpdHku",
            "cHJvdG8aHEJwbHVzU2VydmljZUNhcGFiaWxpdHkucHJvdG8aGkJvbFNlcnZp",
            "Y2VDYXBhYmlsaXR5LnByb3RvIsICChJTZXJ2aWNlSW5mb3JtYXRpb24SFAoM",
            "dXBkYXRlZF9kYXRlGAEgAigJEmYKH3N1YnNjcmlwdGlvbl9zZXJ2aWNlX2Nh",
            "cGFiaWxpdHkYAiABKAsyPS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5EZXZp",
            "Y2UuU3Vic2NyaXB0aW9uU2VydmljZUNhcGFiaWxpdHkSWAoYYnBsdXNfc2Vy",
            "dmljZV9jYXBhYmlsaXR5GAMgASgLMjYuUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuRGV2aWNlLkJwbHVzU2VydmljZUNhcGFiaWxpdHkSVAoWYm9sX3NlcnZp",
            "Y2VfY2FwYWJpbGl0eRgEIAEoCzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkRldmljZS5Cb2xTZXJ2aWNlQ2FwYWJpbGl0eUJECi5jb20uYnJvdGhlci5w",
            "bnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuZGV2aWNlQhJTZXJ2aWNlSW5m",
            "b3JtYXRpb24="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must follow the assignment above, since this line reads the root back through the
        // property.
        internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__Descriptor = Descriptor.MessageTypes[0];
        // The four names are matched to fields by position, so they follow the message's field
        // order.
        internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.ServiceInformation, global::Elravo.Common.Descriptor.Device.ServiceInformation.Builder>(internal__static_Elravo_Common_Descriptor_Device_ServiceInformation__Descriptor,
                new string[] { "UpdatedDate", "SubscriptionServiceCapability", "BplusServiceCapability", "BolServiceCapability", });
        // The registry order mirrors the dependency list: this file first, then each dependency in
        // the same order as the array below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.BolServiceCapability.RegisterAllExtensions(registry);
        return registry;
      };
      // Each Descriptor read in this array runs the matching class's static constructor if it
      // hasn't run yet. SubscriptionServiceCapability passes an empty dependency array, so it
      // completes without touching the other two.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Device.Proto.SubscriptionServiceCapability.Descriptor, 
          global::Elravo.Common.Descriptor.Device.Proto.BplusServiceCapability.Descriptor, 
          global::Elravo.Common.Descriptor.Device.Proto.BolServiceCapability.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
