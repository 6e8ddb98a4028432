/*
 * Builds, once per process, the runtime descriptor of the DeviceContextContainer message and the
 * accessor table for its 25 properties, linking it to 13 other descriptor files. Each dependency
 * is reached through its Descriptor property, which forces that class's own static constructor to
 * finish first, so a whole chain of files is built before this one. The library then calls the
 * assigner, which stores the root descriptor, binds the single top-level message and returns a
 * registry filled by this file and each dependency. The static descriptor and table fields remain
 * null until this constructor has completed.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region Messages

  /// <summary>
  /// Hidden from step-through debugging that is limited to user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DeviceContextContainer {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__Descriptor;
    /// <summary>
    /// Covers all 25 fields, letting reflective protobuf code reach them through properties on the
    /// message and its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.DeviceContextContainer, global::Elravo.Common.Descriptor.Application.DeviceContextContainer.Builder> internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// This file contributes no extensions; the body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first static access, and may in turn start the static constructors of
    /// every listed dependency that has not yet run.
    /// </summary>
    static DeviceContextContainer() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChxEZXZpY2VDb250ZXh0Q29udGFpbmVyLnByb3RvEiNSb2RlbS5Db21tb24u" +
          "RGVzY3JpcHRvci5BcHBsaWNhdGlvbhoaRGV2aWNlSW5mb0NhcGFiaWxpdHku" +
          "cHJvdG8aD1NjYW5QYXJhbS5wcm90bxoZUHVzaFNjYW5TZXR0aW5nSW5mby5w" +
          "cm90bxoVUHJpbnRDYXBhYmlsaXR5LnByb3RvGhRTY2FuQ2FwYWJpbGl0eS5w" +
          "cm90bxoXU2NhbkFjdGlvblNldHRpbmcucHJvdG8aFENvcHlDYXBhYmlsaXR5" +
          "LnByb3RvGg9Db3B5UGFyYW0ucHJvdG8aHlByZXNldFNldHRpbmdUeXBlRWxl" +
          "bWVudC5wcm90bxoYU2VydmljZUluZm9ybWF0aW9uLnByb3RvGiNCdXR0b25S" +
          "ZWdpc3RyYXRpb25TZXR0aW5nSW5mby5wcm90bxocVXNlckF1dGhlbnRpY2F0" +
          "aW9uSW5mby5wcm90bxolVGVtcG9yYXJ5VXNlckF1dGhlbnRpY2F0aW9uSW5m" +
          "by5wcm90byLwDAoWRGV2aWNlQ29udGV4dENvbnRhaW5lchJJCgtkZXZpY2Vf" +
          "aW5mbxgBIAIoCzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkRldmljZS5E" +
          "ZXZpY2VJbmZvQ2FwYWJpbGl0eRI/CgpzY2FuX3BhcmFtGAIgASgLMisuUm9k" +
          "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhblBhcmFtElgKFnB1" +
          "c2hfc2Nhbl9zZXR0aW5nX2luZm8YAyABKAsyOC5Sb2RlbS5Db21tb24uRGVz" +
          "Y3JpcHRvci5BcHBsaWNhdGlvbi5QdXNoU2NhblNldHRpbmdJbmZvEh0KFXNl" +
          "bGVjdGVkX2RhdGVfaXNvODYwMRgEIAEoCRIZChFkZXZpY2VfaWNvbl9pbWFn" +
          "ZRgFIAEoDBJJCg9zY2FuX2NhcGFiaWxpdHkYBiABKAsyMC5Sb2RlbS5Db21t" +
          "b24uRGVzY3JpcHRvci5CYXNlRnVuYy5TY2FuQ2FwYWJpbGl0eRJLChBwcmlu" +
          "dF9jYXBhYmlsaXR5GAcgASgLMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3Iu" +
          "QmFzZUZ1bmMuUHJpbnRDYXBhYmlsaXR5ElMKE3NjYW5fYWN0aW9uX3NldHRp" +
          "bmcYCCABKAsyNi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlv" +
          "bi5TY2FuQWN0aW9uU2V0dGluZxI/Cgpjb3B5X3BhcmFtGAkgASgLMisuUm9k" +
          "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuQ29weVBhcmFtEkkKD2Nv" +
          "cHlfY2FwYWJpbGl0eRgKIAEoCzIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkJhc2VGdW5jLkNvcHlDYXBhYmlsaXR5EkwKF3ByZXNldF9waG90b19zY2Fu" +
          "X3BhcmFtGAsgASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1" +
          "bmMuU2NhblBhcmFtEk8KGnByZXNldF9kb2N1bWVudF9zY2FuX3BhcmFtGAwg" +
          "ASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhblBh" +
          "cmFtEkcKC3ByZXNldF90eXBlGA0gASgOMjIuUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuRWxlbWVudC5QcmVzZXRTZXR0aW5nVHlwZRI2Cidpc19zZXJpYWxf" +
          "bnVtYmVyX25ldmVyX2Nvbm5lY3RlZF9iZWZvcmUYDiABKAg6BWZhbHNlEkIK" +
          "M2lzX3NlcmlhbF9udW1iZXJfbmV2ZXJfY29ubmVjdGVkX3ZpYV9uZXR3b3Jr" +
          "X2JlZm9yZRgPIAEoCDoFZmFsc2USTwoTc2VydmljZV9pbmZvcm1hdGlvbhgQ" +
          "IAEoCzIyLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkRldmljZS5TZXJ2aWNl" +
          "SW5mb3JtYXRpb24SKwocaXNfc2VydmljZV9pbnRyb2R1Y3Rpb25fc2hvdxgR" +
          "IAEoCDoFZmFsc2USbAogYnV0dG9uX3JlZ2lzdHJhdGlvbl9zZXR0aW5nX2lu" +
          "Zm8YEiABKAsyQi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlv" +
          "bi5CdXR0b25SZWdpc3RyYXRpb25TZXR0aW5nSW5mbxJdChh1c2VyX2F1dGhl" +
          "bnRpY2F0aW9uX2luZm8YEyABKAsyOy5Sb2RlbS5Db21tb24uRGVzY3JpcHRv" +
          "ci5BcHBsaWNhdGlvbi5Vc2VyQXV0aGVudGljYXRpb25JbmZvEnAKInRlbXBv" +
          "cmFyeV91c2VyX2F1dGhlbnRpY2F0aW9uX2luZm8YFCABKAsyRC5Sb2RlbS5D" +
          "b21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5UZW1wb3JhcnlVc2VyQXV0" +
          "aGVudGljYXRpb25JbmZvEhoKC2lzX3dhdGNoaW5nGBUgASgIOgVmYWxzZRIf" +
          "ChBpc19qdXN0X2ltcG9ydGVkGBYgASgIOgVmYWxzZRIoCh1maXJtd2FyZV91" +
          "cGRhdGVfcmVqZWN0ZWRfZGF0ZRgXIAEoAzoBMBITCgthcHBfdmVyc2lvbhgY" +
          "IAEoCRIgChFpc19ib2NfYm9sX2xpbmtlZBgZIAEoCDoFZmFsc2VCTQozY29t" +
          "LmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFwcGxpY2F0" +
          "aW9uQhZEZXZpY2VDb250ZXh0Q29udGFpbmVy");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Takes only the first top-level message type from the built file.
        internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__Descriptor = Descriptor.MessageTypes[0];
        // The 25 names line up by index with the descriptor's fields, from DeviceInfo at index 0
        // to IsBocBolLinked at index 24; inserting a name anywhere but the matching position
        // shifts every later field onto the wrong property.
        internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.DeviceContextContainer, global::Elravo.Common.Descriptor.Application.DeviceContextContainer.Builder>(internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__Descriptor,
                new string[] { "DeviceInfo", "ScanParam", "PushScanSettingInfo", "SelectedDateIso8601", "DeviceIconImage", "ScanCapability", "PrintCapability", "ScanActionSetting", "CopyParam", "CopyCapability", "PresetPhotoScanParam", "PresetDocumentScanParam", "PresetType", "IsSerialNumberNeverConnectedBefore", "IsSerialNumberNeverConnectedViaNetworkBefore", "ServiceInformation", "IsServiceIntroductionShow", "ButtonRegistrationSettingInfo", "UserAuthenticationInfo", "TemporaryUserAuthenticationInfo", "IsWatching", "IsJustImported", "FirmwareUpdateRejectedDate", "AppVersion", "IsBocBolLinked", });
        // The registry collects extensions from this file and then from each dependency in turn.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // These 13 calls follow the same order as the dependency array passed to the build below.
        global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.ScanActionSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.ServiceInformation.RegisterAllExtensions(registry);
        // This call only runs ButtonRegistrationSettingInfo's own registration, which is empty;
        // the Workflow registration that class performs happens inside its assigner, not here.
        global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo.RegisterAllExtensions(registry);
        // The filled registry goes back to the library as the assigner's result.
        return registry;
      };
      // The array order must match the dependency list stored in the embedded data, or the build
      // fails. Example chain: reading ButtonRegistrationSettingInfo.Descriptor runs that class's
      // constructor, which first reads Workflow.Descriptor, so these files finish in the order
      // Workflow, ButtonRegistrationSettingInfo, then this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor,
            global::Elravo.Common.Descriptor.Application.Proto.PushScanSettingInfo.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.Descriptor,
            global::Elravo.Common.Descriptor.Application.Proto.ScanActionSetting.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyCapability.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.Descriptor,
            global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.Descriptor,
            global::Elravo.Common.Descriptor.Device.Proto.ServiceInformation.Descriptor,
            global::Elravo.Common.Descriptor.Application.Proto.ButtonRegistrationSettingInfo.Descriptor,
            global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.Descriptor,
            global::Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo.Descriptor,
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
