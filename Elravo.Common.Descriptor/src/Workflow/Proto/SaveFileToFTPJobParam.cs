using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Makes the debugger step over this class's code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SaveFileToFTPJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__Descriptor;
    /// <summary>
    /// Binds the properties JobCommon and FtpServerSetting of the message and its Builder to the
    /// descriptor's fields so the library can reach them by reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Has no body, as this file declares no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SaveFileToFTPJobParam() {
      // The base64 string holds the serialized file descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtTYXZlRmlsZVRvRlRQSm9iUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLldvcmtmbG93Gg9Kb2JDb21tb24ucHJvdG8aFkZ0cFNlcnZl",
            "clNldHRpbmcucHJvdG8ipwEKFVNhdmVGaWxlVG9GVFBKb2JQYXJhbRI/Cgpq",
            "b2JfY29tbW9uGAEgASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29y",
            "a2Zsb3cuSm9iQ29tbW9uEk0KEmZ0cF9zZXJ2ZXJfc2V0dGluZxgCIAIoCzIx",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRnRwU2VydmVyU2V0",
            "dGluZ0JJCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0",
            "b3Iud29ya2Zsb3dCFVNhdmVGaWxlVG9GVFBKb2JQYXJhbQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 picks the file's first message type; this works only because descriptor was
        // assigned on the line before.
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam, global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__Descriptor,
                new string[] { "JobCommon", "FtpServerSetting", });
        // The registry carries extensions from this file and both imports back to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading JobCommon.Descriptor and FtpServerSetting.Descriptor runs their static
      // constructors first, so both are complete when this file is linked.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
