/*
 * Creates the protocol buffers descriptor for the FaxTxJobParam message, which builds on three
 * other descriptors: JobCommon, FaxTxParam and DeviceInfoCapability. The static constructor reads
 * each dependency's Descriptor, which initializes those classes, then gives the decoded bytes and
 * the dependency array to the library. The library calls the assigner back to record the file, the
 * message descriptor and a three-property accessor table. The same callback returns an extension
 * registry built from this class and the three dependencies.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc.Proto;
using Elravo.Common.Descriptor.Device.Proto;

namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class FaxTxJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__Descriptor;
    /// <summary>
    /// Set only by the assigner. It ties the message descriptor to the message class and Builder in
    /// the Workflow namespace.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam, global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this getter from outside runs the static constructor first, so callers always see
    /// the value the assigner stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static FaxTxJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNGYXhUeEpvYlBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvGhBGYXhUeFBhcmFtLnByb3Rv",
            "GhpEZXZpY2VJbmZvQ2FwYWJpbGl0eS5wcm90byLfAQoNRmF4VHhKb2JQYXJh",
            "bRI/Cgpqb2JfY29tbW9uGAEgASgLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuV29ya2Zsb3cuSm9iQ29tbW9uEkIKDGZheF90eF9wYXJhbRgCIAIoCzIs",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkZheFR4UGFyYW0S",
            "SQoLZGV2aWNlX2luZm8YAyACKAsyNC5Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5EZXZpY2UuRGV2aWNlSW5mb0NhcGFiaWxpdHlCQQowY29tLmJyb3RoZXIu",
            "cG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLndvcmtmbG93Qg1GYXhUeEpv",
            "YlBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__Descriptor = Descriptor.MessageTypes[0];
        // The names JobCommon, FaxTxParam and DeviceInfo map in order to the message's fields.
        // DeviceInfo is the property name, not the name of the dependency class.
        internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam, global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__Descriptor,
                new string[] { "JobCommon", "FaxTxParam", "DeviceInfo", });
        // Starts from an empty registry, then adds entries from this class and each dependency in
        // the same order as the dependency array below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.RegisterAllExtensions(registry);
        return registry;
      };
      // Any failure while building the file, such as a dependency mismatch, escapes this static
      // constructor and leaves FaxTxJobParam unusable.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
            global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.Descriptor, 
            global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.Descriptor, 
          }, assigner);
    }
    #endregion
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
