// Generated from CloudServiceInfo.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Cloud.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CloudServiceInfo {
    /// <summary>
    /// Builds the file descriptor for the CloudServiceInfo message once, in the static constructor,
    /// from a serialized descriptor kept as base64. It then exposes that descriptor together with
    /// the message descriptor and the accessor table used for reflection. The two internal fields
    /// are set only inside the assigner callback, so they stay null until this class has
    /// initialised.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo, global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo.Builder> internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__FieldAccessorTable;

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static CloudServiceInfo() {
      // The text is only turned into bytes here; parsing and linking are done by
      // InternalBuildGeneratedFileFrom.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZDbG91ZFNlcnZpY2VJbmZvLnByb3RvEh1Sb2RlbS5Db21tb24uRGVzY3Jp", 
            "cHRvci5DbG91ZBodQ2xvdWRTZXJ2aWNlVHlwZUVsZW1lbnQucHJvdG8i0gEK", 
            "EENsb3VkU2VydmljZUluZm8SRwoMc2VydmljZV90eXBlGAEgAigOMjEuUm9k", 
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5DbG91ZFNlcnZpY2VUeXBl", 
            "EhQKDGRpc3BsYXlfbmFtZRgCIAIoCRIMCgRkYXRhGAMgAigMEg4KBmJpbmFy", 
            "eRgEIAIoDBIcChRPQlNPTEVURV9pc19zZWxlY3RlZBgFIAEoCBIRCglpc19z", 
            "aWduaW4YBiABKAgSEAoIbG9naW5VcmwYByABKAk="));
      // Called with the built file descriptor: it stores the descriptor, takes the first message
      // type, and pairs that type with the property names used for reflection.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo, global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo.Builder>(internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__Descriptor,
                new string[] { "ServiceType", "DisplayName", "Data", "Binary", "OBSOLETEIsSelected", "IsSignin", "LoginUrl", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file declares no extensions, so the registry that is returned stays empty.
        RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array supplies the element file's descriptor for cross-file type
      // references, and reading it also makes that class initialise first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CloudServiceTypeElement.Descriptor, 
          }, assigner);
    }
  }
}

#endregion Designer generated code
