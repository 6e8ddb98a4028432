using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Keeps the debugger from stepping into this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToCloudJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__Descriptor;
    /// <summary>
    /// Lets the library reach the seven named properties of SaveFileToCloudJobParam and its Builder
    /// by reflection; it is only set once the assigner has run.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Registers nothing, since no extensions are declared in this file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToCloudJobParam() {
      // Decodes the embedded serialized file descriptor; it is not readable text.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TYXZlRmlsZVRvQ2xvdWRKb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90bxodQ2xvdWRT",
            "ZXJ2aWNlVHlwZUVsZW1lbnQucHJvdG8ipAIKF1NhdmVGaWxlVG9DbG91ZEpv",
            "YlBhcmFtEj8KCmpvYl9jb21tb24YASABKAsyKy5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5Xb3JrZmxvdy5Kb2JDb21tb24SRwoMc2VydmljZV90eXBlGAIg",
            "AigOMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5DbG91ZFNl",
            "cnZpY2VUeXBlEhQKDGFjY2Vzc190b2tlbhgDIAEoCRIVCg1yZWZyZXNoX3Rv",
            "a2VuGAQgASgJEhgKEG91dHB1dF9kaXJlY3RvcnkYBSACKAkSGAoQc2hvdWxk",
            "X29wZW5fcGFnZRgGIAEoCBIeChZzaG91bGRfc3RvcF9wcmVleGVjdXRlGAcg",
            "ASgIQksKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv",
            "ci53b3JrZmxvd0IXU2F2ZUZpbGVUb0Nsb3VkSm9iUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Relies on descriptor having just been set above, because Descriptor returns that field.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__Descriptor,
                new string[] { "JobCommon", "ServiceType", "AccessToken", "RefreshToken", "OutputDirectory", "ShouldOpenPage", "ShouldStopPreexecute", });
        // Gathers extensions from this file and both imports into a new registry that is handed
        // back to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CloudServiceTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Touching JobCommon.Descriptor and CloudServiceTypeElement.Descriptor runs their static
      // constructors, so both imports are fully built before this file is linked to them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          global::Elravo.Common.Descriptor.Element.CloudServiceTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
