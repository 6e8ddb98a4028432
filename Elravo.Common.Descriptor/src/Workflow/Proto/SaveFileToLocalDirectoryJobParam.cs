using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Keeps the debugger from stepping into this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToLocalDirectoryJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__Descriptor;
    /// <summary>
    /// Lets the library get and set JobCommon, AutoCreateDirectory, FileNameRule and
    /// OutputDirectory on the message and its Builder by reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Left empty because this file has no extensions to register.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToLocalDirectoryJobParam() {
      // Decodes the serialized file descriptor carried as base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZTYXZlRmlsZVRvTG9jYWxEaXJlY3RvcnlKb2JQYXJhbS5wcm90bxIgUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3caGUZpbGVOYW1lUnVsZUVs",
            "ZW1lbnQucHJvdG8aD0pvYkNvbW1vbi5wcm90byLjAQogU2F2ZUZpbGVUb0xv",
            "Y2FsRGlyZWN0b3J5Sm9iUGFyYW0SPwoKam9iX2NvbW1vbhgBIAEoCzIrLlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldvcmtmbG93LkpvYkNvbW1vbhIdChVh",
            "dXRvX2NyZWF0ZV9kaXJlY3RvcnkYAiACKAgSRQoOZmlsZV9uYW1lX3J1bGUY",
            "AyACKAsyLS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkZpbGVO",
            "YW1lUnVsZRIYChBvdXRwdXRfZGlyZWN0b3J5GAQgAigJQlQKMGNvbS5icm90",
            "aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci53b3JrZmxvd0IgU2F2",
            "ZUZpbGVUb0xvY2FsRGlyZWN0b3J5Sm9iUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Descriptor returns the field assigned just above, so these two statements cannot swap.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__Descriptor,
                new string[] { "JobCommon", "AutoCreateDirectory", "FileNameRule", "OutputDirectory", });
        // Registers FileNameRuleElement before JobCommon, the same order as the dependency array
        // below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading FileNameRuleElement.Descriptor and then JobCommon.Descriptor runs each static
      // constructor in that order, so both imports are built before this file is linked.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, 
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
