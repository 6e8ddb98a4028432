/*
 * Sets up the protocol buffers descriptor for the LoadFileFromLocalJobParam message, whose only
 * dependency is JobCommon. On first use, the static constructor decodes the embedded bytes, makes
 * sure JobCommon's descriptor is built, and calls the library. The library's callback stores the
 * file descriptor, the message descriptor and an accessor table for the JobCommon and FilePaths
 * properties. The callback then returns a registry filled by this class and JobCommon.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class LoadFileFromLocalJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__Descriptor;
    /// <summary>
    /// Pairs the message descriptor with the message class and Builder in the Workflow namespace.
    /// It stays null until the assigner has run.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam, global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs only once. Later reads of Descriptor return the stored value without decoding the bytes
    /// again.
    /// </summary>
    static LoadFileFromLocalJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9Mb2FkRmlsZUZyb21Mb2NhbEpvYlBhcmFtLnByb3RvEiBSb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvInAKGUxv",
            "YWRGaWxlRnJvbUxvY2FsSm9iUGFyYW0SPwoKam9iX2NvbW1vbhgBIAEoCzIr",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldvcmtmbG93LkpvYkNvbW1vbhIS",
            "CgpmaWxlX3BhdGhzGAIgAygJQk0KMGNvbS5icm90aGVyLnBucy5yb2RlbS5j",
            "b21tb24uZGVzY3JpcHRvci53b3JrZmxvd0IZTG9hZEZpbGVGcm9tTG9jYWxK",
            "b2JQYXJhbQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__Descriptor = Descriptor.MessageTypes[0];
        // JobCommon is the first name and FilePaths the second, and both must exist as properties
        // on the message and builder.
        internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam, global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__Descriptor,
                new string[] { "JobCommon", "FilePaths", });
        // The registry is created new on each call of the delegate and returned to the library
        // rather than kept in a field.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        return registry;
      };
      // The single dependency array entry must match the one import in the encoded bytes, and
      // reading it initializes JobCommon first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
          }, assigner);
    }
    #endregion
    
    /// <summary>
    /// Has an empty body, so this class adds no extensions to the registry it receives.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
