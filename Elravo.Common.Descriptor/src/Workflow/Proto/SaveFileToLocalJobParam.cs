using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Tells the debugger to treat this class as non-user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToLocalJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__Descriptor;
    /// <summary>
    /// Connects the properties JobCommon, AutoCreateDirectory and FileActionSetting of the message
    /// and its Builder to their descriptor fields.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Registers nothing, because this file defines no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToLocalJobParam() {
      // Holds the serialized file descriptor as base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TYXZlRmlsZVRvTG9jYWxKb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90bxoXRmlsZUFj",
            "dGlvblNldHRpbmcucHJvdG8izgEKF1NhdmVGaWxlVG9Mb2NhbEpvYlBhcmFt",
            "Ej8KCmpvYl9jb21tb24YASABKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5Xb3JrZmxvdy5Kb2JDb21tb24SHQoVYXV0b19jcmVhdGVfZGlyZWN0b3J5",
            "GAIgAigIElMKE2ZpbGVfYWN0aW9uX3NldHRpbmcYAyACKAsyNi5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5GaWxlQWN0aW9uU2V0dGlu",
            "Z0JLCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iu",
            "d29ya2Zsb3dCF1NhdmVGaWxlVG9Mb2NhbEpvYlBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Depends on the preceding line, since Descriptor returns the descriptor field that was
        // just set.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__Descriptor,
                new string[] { "JobCommon", "AutoCreateDirectory", "FileActionSetting", });
        // The library uses the returned registry when it resolves the descriptor; each import
        // contributes its extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading the two Descriptor properties runs the imports' static constructors, so JobCommon
      // and FileActionSetting are built before this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
