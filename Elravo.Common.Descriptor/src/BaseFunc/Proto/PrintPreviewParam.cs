/*
 * Builds the protocol buffer file descriptor for the PrintPreviewParam message once per process;
 * the file has no imports. The static constructor decodes the embedded descriptor and builds it
 * with an empty dependency array. The assigner then stores the root, the single message descriptor
 * and an accessor table pairing PreviewWidthMax and PreviewHeightMax with the message's first and
 * second fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class PrintPreviewParam {
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Static variables
    /// <summary>
    /// First and only top-level message of the file, set by the assigner and null before it runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintPreviewParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.PrintPreviewParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintPreviewParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PrintPreviewParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChdQcmludFByZXZpZXdQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuQmFzZUZ1bmMiSgoRUHJpbnRQcmV2aWV3UGFyYW0SGQoRcHJldmll" +
          "d193aWR0aF9tYXgYASACKAUSGgoScHJldmlld19oZWlnaHRfbWF4GAIgAigF" +
          "QkUKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5i" +
          "YXNlZnVuY0IRUHJpbnRQcmV2aWV3UGFyYW0=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set before the next line reads Descriptor, which would otherwise still be null.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintPreviewParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintPreviewParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.PrintPreviewParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintPreviewParam__Descriptor,
                new string[] { "PreviewWidthMax", "PreviewHeightMax", });
        // The registry holds only what this file registers, which is nothing, since there are no
        // imports to gather from.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // An empty array fits only while the serialized descriptor imports no other file; an import
      // there would need its Descriptor listed here as well, in the same order.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
