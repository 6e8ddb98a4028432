using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Marks the class so the debugger does not step into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToSharePointJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__Descriptor;
    /// <summary>
    /// Gives the library reflective access to JobCommon, SharePointServerUrl and ShouldOpenPage on
    /// the message and its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Empty since this file declares no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToSharePointJobParam() {
      // Base64 text of the serialized file descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJTYXZlRmlsZVRvU2hhcmVQb2ludEpvYlBhcmFtLnByb3RvEiBSb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvIpkB",
            "ChxTYXZlRmlsZVRvU2hhcmVQb2ludEpvYlBhcmFtEj8KCmpvYl9jb21tb24Y",
            "ASABKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdy5Kb2JD",
            "b21tb24SHgoWc2hhcmVfcG9pbnRfc2VydmVyX3VybBgCIAIoCRIYChBzaG91",
            "bGRfb3Blbl9wYWdlGAMgAigIQlAKMGNvbS5icm90aGVyLnBucy5yb2RlbS5j",
            "b21tb24uZGVzY3JpcHRvci53b3JrZmxvd0IcU2F2ZUZpbGVUb1NoYXJlUG9p",
            "bnRKb2JQYXJhbQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must run after descriptor is assigned, because it reads that value through Descriptor.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__Descriptor,
                new string[] { "JobCommon", "SharePointServerUrl", "ShouldOpenPage", });
        // The registry holds extensions from this file and JobCommon, the only import.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading JobCommon.Descriptor runs that class's static constructor, so the import is built
      // before this file is linked.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
