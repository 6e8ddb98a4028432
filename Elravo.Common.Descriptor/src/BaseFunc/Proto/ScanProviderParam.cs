/*
 * Builds the protobuf file descriptor for the ScanProviderParam message. That message nests a
 * ScanParam and uses types from two element files and from the UserAuthenticationInfo file. The
 * static constructor reads those four files' Descriptor properties, so ScanParam, and through it
 * its eight element files, are built first. The decoded bytes and the four dependencies then go to
 * the library. Through the assigner callback, the code caches the root descriptor, the message
 * descriptor and an accessor table for eight properties, and returns a registry filled by this
 * file and its four direct dependencies.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanProviderParam {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #region Nested types
    /// <summary>
    /// Descriptor of the ScanProviderParam message, null until the assigner has stored the root.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__Descriptor;
    /// <summary>
    /// Accessor table binding ScanParam through ScannedCount to the message's fields in declaration
    /// order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam, global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__FieldAccessorTable;
    #endregion
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Static constructor; it runs once, and the first read of Descriptor waits for it.
    /// </summary>
    static ScanProviderParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChdTY2FuUHJvdmlkZXJQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQmFzZUZ1bmMaD1NjYW5QYXJhbS5wcm90bxohU2NhbkRhdGFUcmFu",
            "c2Zlck1vZGVFbGVtZW50LnByb3RvGiRTY2FuRmlsZVRyYW5zZmVyU2V0dGlu",
            "Z0VsZW1lbnQucHJvdG8aHFVzZXJBdXRoZW50aWNhdGlvbkluZm8ucHJvdG8i",
            "8wMKEVNjYW5Qcm92aWRlclBhcmFtEj8KCnNjYW5fcGFyYW0YASACKAsyKy5S",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5TY2FuUGFyYW0SaQoX",
            "c2Nhbl9kYXRhX3RyYW5zZmVyX21vZGUYAiABKA4yNS5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FbGVtZW50LlNjYW5EYXRhVHJhbnNmZXJNb2RlOhFUUkFO",
            "U0ZFUk1PREVfRklMRRJXChVmaWxlX3RyYW5zZmVyX3NldHRpbmcYAyABKAsy",
            "OC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5GaWxlVHJh",
            "bnNmZXJTZXR0aW5nEhEKCWNhY2hlX2RpchgEIAIoCRJwCiJkZWNyeXB0ZWRf",
            "dXNlcl9hdXRoZW50aWNhdGlvbl9pbmZvGAUgASgLMkQuUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQXBwbGljYXRpb24uRGVjcnlwdGVkVXNlckF1dGhlbnRp",
            "Y2F0aW9uSW5mbxIYChBhcHBsaWNhdGlvbl9uYW1lGAYgASgJEiEKEnNob3Vs",
            "ZF91c2VfYmFyY29kZRgHIAEoCDoFZmFsc2USFwoMc2Nhbm5lZENvdW50GAgg",
            "ASgFOgEwQkUKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp",
            "cHRvci5iYXNlZnVuY0IRU2NhblByb3ZpZGVyUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Relies on descriptor being set on the line above, since Descriptor returns that field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__Descriptor = Descriptor.MessageTypes[0];
        // Eight names for the message's fields, paired by index, so the list has to stay in the
        // same order as the fields in the descriptor data.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam, global::Elravo.Common.Descriptor.BaseFunc.ScanProviderParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanProviderParam__Descriptor,
                new string[] { "ScanParam", "ScanDataTransferMode", "FileTransferSetting", "CacheDir", "DecryptedUserAuthenticationInfo", "ApplicationName", "ShouldUseBarcode", "ScannedCount", });
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // ScanParam.RegisterAllExtensions shown above adds nothing, and it does not forward to the
        // element files. Extensions registered inside ScanParam's own assigner therefore do not
        // reach this registry.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanDataTransferModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanFileTransferSettingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency list has to match the import order stored in the bytes. Reading
      // ScanParam.Descriptor here is what makes its static constructor run before this file is
      // linked.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanDataTransferModeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanFileTransferSettingElement.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
