/*
 * Builds, once per process, the protobuf file descriptor for the ExportWorkflowSetting message,
 * along with a reflection table for its single field. The static constructor decodes the embedded
 * descriptor bytes and hands them to the library with no imported files. The library then calls
 * the assigner, which fills in the static fields below; none of them hold a value until that
 * callback has run.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region General Source
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ExportWorkflowSetting {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__Descriptor;
    /// <summary>
    /// Maps each descriptor field, by position, to the property named in the same slot of the
    /// string array. The array therefore needs exactly one name per field, in field order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting, global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    #region Static fields
    private static pbd::FileDescriptor descriptor;
    #endregion
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ExportWorkflowSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChtFeHBvcnRXb3JrZmxvd1NldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkFwcGxpY2F0aW9uIjEKFUV4cG9ydFdvcmtmbG93U2V0dGlu",
            "ZxIYChBvdXRwdXRfZGlyZWN0b3J5GAEgAigJQkwKM2NvbS5icm90aGVyLnBu",
            "cy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5hcHBsaWNhdGlvbkIVRXhwb3J0",
            "V29ya2Zsb3dTZXR0aW5n"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads through the Descriptor property, so it depends on descriptor being set on the line
        // above. Index 0 is the first message type in the decoded file.
        internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting, global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__Descriptor,
                new string[] { "OutputDirectory", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor imports no other file. The library runs assigner
      // before this call returns, so the static fields are filled once the constructor ends.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
