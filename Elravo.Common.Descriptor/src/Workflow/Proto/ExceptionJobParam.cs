/*
 * Sets up the protocol buffers descriptor for the ExceptionJobParam message, which depends only on
 * the JobCommon descriptor. On first use of the class, the static constructor decodes the embedded
 * bytes and builds the file against JobCommon's descriptor. Through the assigner delegate it then
 * stores the file, its first message type, and an accessor table over seven properties. The
 * delegate returns a registry filled by this class and JobCommon.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class ExceptionJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__Descriptor;
    /// <summary>
    /// Built from seven names: JobCommon, PreString, DoString, PostString, PreErrorCode,
    /// DoErrorCode, PostErrorCode. Their order must follow the message's field order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam, global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Because JobCommon.Descriptor is read below, JobCommon's static constructor finishes before
    /// this one passes its bytes to the library.
    /// </summary>
    static ExceptionJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdFeGNlcHRpb25Kb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90byKiAgoRRXhjZXB0aW9u",
            "Sm9iUGFyYW0SPgoJSm9iQ29tbW9uGAEgASgLMisuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuV29ya2Zsb3cuSm9iQ29tbW9uEioKCVByZVN0cmluZxgCIAEo",
            "CToXRXhjZXB0aW9uIGluIFByZUV4ZWN1dGUSKAoIRG9TdHJpbmcYAyABKAk6",
            "FkV4Y2VwdGlvbiBpbiBEb0V4ZWN1dGUSLAoKUG9zdFN0cmluZxgEIAEoCToY",
            "RXhjZXB0aW9uIGluIFBvc3RFeGVjdXRlEhcKDFByZUVycm9yQ29kZRgFIAEo",
            "BToBMBIWCgtEb0Vycm9yQ29kZRgGIAEoBToBMBIYCg1Qb3N0RXJyb3JDb2Rl",
            "GAcgASgFOgEwQkUKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVz",
            "Y3JpcHRvci53b3JrZmxvd0IRRXhjZXB0aW9uSm9iUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first in the delegate, because the next line reads Descriptor, which would
        // still return null otherwise.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam, global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__Descriptor,
                new string[] { "JobCommon", "PreString", "DoString", "PostString", "PreErrorCode", "DoErrorCode", "PostErrorCode", });
        // RegisterAllExtensions on this class runs before the dependency's, though with the empty
        // body below the order changes nothing here.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        return registry;
      };
      // Passes one dependency, which must match the single import recorded in the encoded bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          }, assigner);
    }
    #endregion
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
