#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Reader.Proto;

namespace Elravo.Common.Descriptor.Workflow.Proto {
  /// <summary>
  /// The debugger treats this class as non-user code, so stepping passes over it by default. The
  /// global:: prefixes keep this static class apart from the message class of the same short name
  /// in the Workflow namespace.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class BarcodeReadingJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__Descriptor;
    /// <summary>
    /// Stays null until the assigner runs inside the static constructor, so internal code must not
    /// read it through any path that skips that constructor.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam, global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first use of the class. If decoding or building throws here, the
    /// runtime wraps the exception in a TypeInitializationException, and the class stays unusable
    /// for the rest of the process.
    /// </summary>
    static BarcodeReadingJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxCYXJjb2RlUmVhZGluZ0pvYlBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5Xb3JrZmxvdxoPSm9iQ29tbW9uLnByb3RvGhlCYXJjb2Rl",
            "UmVhZGluZ1BhcmFtLnByb3RvIqoBChZCYXJjb2RlUmVhZGluZ0pvYlBhcmFt",
            "Ej4KCUpvYkNvbW1vbhgBIAEoCzIrLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LldvcmtmbG93LkpvYkNvbW1vbhJQChNCYXJjb2RlUmVhZGluZ1BhcmFtGAIg",
            "AigLMjMuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuUmVhZGVyLkJhcmNvZGVS",
            "ZWFkaW5nUGFyYW1CSgowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5k",
            "ZXNjcmlwdG9yLndvcmtmbG93QhZCYXJjb2RlUmVhZGluZ0pvYlBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads through the Descriptor property, so this line depends on descriptor having been
        // set on the line above.
        internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__Descriptor = Descriptor.MessageTypes[0];
        // The library matches each name to a property on the message and builder classes, in field
        // order: JobCommon, then BarcodeReadingParam. Renaming one side without the other breaks
        // reflection access.
        internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam, global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__Descriptor,
                new string[] { "JobCommon", "BarcodeReadingParam", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Reader.Proto.BarcodeReadingParam.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first. Their
      // count and order must match the imports recorded in the encoded bytes, or the library
      // rejects the build.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
            global::Elravo.Common.Descriptor.Reader.Proto.BarcodeReadingParam.Descriptor, 
          }, assigner);
    }
    #endregion
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
