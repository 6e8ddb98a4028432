/*
 * Builds the protocol buffers descriptor for the ImageCompositingJobParam message on first use of
 * the class. The static constructor decodes the embedded bytes and collects the JobCommon and
 * ImageCompositingParam descriptors, which initializes both classes. It then hands these to the
 * library, whose callback fills the file, message and accessor-table fields. The callback's
 * returned registry is filled by this class and both dependencies.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Editor.Proto;

namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class ImageCompositingJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__Descriptor;
    /// <summary>
    /// Lets reflection-based code reach the message's two properties through the library. It stays
    /// null if the static constructor has not completed.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam, global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The delegate runs during the build call below, so every static field is assigned by the time
    /// this constructor returns.
    /// </summary>
    static ImageCompositingJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5JbWFnZUNvbXBvc2l0aW5nSm9iUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLldvcmtmbG93Gg9Kb2JDb21tb24ucHJvdG8aG0ltYWdl",
            "Q29tcG9zaXRpbmdQYXJhbS5wcm90byKwAQoYSW1hZ2VDb21wb3NpdGluZ0pv",
            "YlBhcmFtEj4KCUpvYkNvbW1vbhgBIAEoCzIrLlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLldvcmtmbG93LkpvYkNvbW1vbhJUChVJbWFnZUNvbXBvc2l0aW5n",
            "UGFyYW0YAiACKAsyNS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FZGl0b3Iu",
            "SW1hZ2VDb21wb3NpdGluZ1BhcmFtQkwKMGNvbS5icm90aGVyLnBucy5yb2Rl",
            "bS5jb21tb24uZGVzY3JpcHRvci53b3JrZmxvd0IYSW1hZ2VDb21wb3NpdGlu",
            "Z0pvYlBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__Descriptor = Descriptor.MessageTypes[0];
        // JobCommon maps to the first field and ImageCompositingParam to the second. A name with
        // no matching property on the message and builder makes building the table fail.
        internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam, global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__Descriptor,
                new string[] { "JobCommon", "ImageCompositingParam", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Each dependency's registration runs in the same order as the dependency array passed to
        // the build call.
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array lists JobCommon before ImageCompositingParam, matching the import
      // order recorded in the encoded bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
            global::Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam.Descriptor, 
          }, assigner);
    }
    #endregion
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
