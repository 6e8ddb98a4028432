using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Hides this class from the debugger's step-into.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToEmailJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__Descriptor;
    /// <summary>
    /// Built in the assigner from the message descriptor and the names JobCommon,
    /// ShouldOpenEmailPreview and EmailMessageParam; the message class uses it for reflective field
    /// access.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// No extensions are declared here, so there is nothing to add to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Set inside the assigner while the static constructor runs.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToEmailJobParam() {
      // Base64 of the serialized file descriptor, which the library decodes and parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TYXZlRmlsZVRvRW1haWxKb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90bxoXRW1haWxN",
            "ZXNzYWdlUGFyYW0ucHJvdG8aGEVtYWlsU2VydmVyU2V0dGluZy5wcm90byLW",
            "AQoXU2F2ZUZpbGVUb0VtYWlsSm9iUGFyYW0SPwoKam9iX2NvbW1vbhgBIAEo",
            "CzIrLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldvcmtmbG93LkpvYkNvbW1v",
            "bhIoChlzaG91bGRfb3Blbl9lbWFpbF9wcmV2aWV3GAIgAigIOgVmYWxzZRJQ",
            "ChNlbWFpbF9tZXNzYWdlX3BhcmFtGAMgAigLMjMuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMuRW1haWxNZXNzYWdlUGFyYW1CRwowY29tLmJy",
            "b3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLndvcmtmbG93QhNT",
            "ZW5kVG9FbWFpbEpvYlBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must follow the assignment to descriptor above, because this line reads it back through
        // the Descriptor property.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__Descriptor,
                new string[] { "JobCommon", "ShouldOpenEmailPreview", "EmailMessageParam", });
        // Every imported file adds its own extensions here, including EmailServerSetting, whose
        // fields are not among the three accessor names.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.EmailServerSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array lists the same three imports as the registry; reading each Descriptor
      // runs that class's static constructor before this file is built.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.EmailServerSetting.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
