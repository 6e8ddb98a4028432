/*
 * Builds and holds the protocol buffer file descriptor for the PrintJobParam message when the type
 * is first used. The static constructor decodes an embedded serialized descriptor and has the
 * descriptors of its three imported files built first. It then passes everything to the library,
 * which calls the assigner back with the finished file descriptor. The assigner publishes that
 * descriptor, the message descriptor and a field accessor table in static fields that the
 * PrintJobParam message class reads for reflection.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// Tells the debugger to step over this class instead of into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__Descriptor;
    /// <summary>
    /// Pairs each name in the assigner's string array with the message's fields by position, so the
    /// library can get and set PrintJobParam and Builder fields by reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.PrintJobParam, global::Elravo.Common.Descriptor.Workflow.PrintJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Empty because this file declares no extensions; the assigner still calls it alongside the
    /// imported files' methods.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static PrintJobParam() {
      // The concatenated text is base64 of the serialized file descriptor that the library parses
      // below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNQcmludEpvYlBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvGhBQcmludFBhcmFtLnByb3Rv",
            "GhpEZXZpY2VJbmZvQ2FwYWJpbGl0eS5wcm90byLeAQoNUHJpbnRKb2JQYXJh",
            "bRI/Cgpqb2JfY29tbW9uGAEgASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuV29ya2Zsb3cuSm9iQ29tbW9uEkEKC3ByaW50X3BhcmFtGAIgAigLMiwu",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuUHJpbnRQYXJhbRJJ",
            "CgtkZXZpY2VfaW5mbxgDIAIoCzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkRldmljZS5EZXZpY2VJbmZvQ2FwYWJpbGl0eUJBCjBjb20uYnJvdGhlci5w",
            "bnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iud29ya2Zsb3dCDVByaW50Sm9i",
            "UGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads through the Descriptor property, so the assignment to descriptor on the line above
        // must happen first; index 0 is the first message type in the file.
        internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.PrintJobParam, global::Elravo.Common.Descriptor.Workflow.PrintJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_PrintJobParam__Descriptor,
                new string[] { "JobCommon", "PrintParam", "DeviceInfo", });
        // The returned registry collects the extensions of this file and of each import, for the
        // library to use when it resolves the descriptor.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each import's Descriptor property runs that class's static constructor first, so
      // all three imported files exist before this one is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.Descriptor, 
          global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
