/*
 * Builds the protobuf file descriptor for a single message with two fields and caches its accessor
 * table. It imports nothing, so the dependency array is empty and the registry holds only this
 * file's (empty) registrations. First use of any static member runs the setup, and the
 * provider-param file reads Descriptor to force it before its own build.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// Debuggers step over this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FaxTxPreviewParam {
    
    #region Extension registration
    /// <summary>
    /// No extensions to add; the provider-param file's assigner calls this as well.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// First top-level message descriptor, null until the assigner runs.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor first.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pb::Descriptors.FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, on first use of the class.
    /// </summary>
    static FaxTxPreviewParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChdGYXhUeFByZXZpZXdQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuQmFzZUZ1bmMiSgoRRmF4VHhQcmV2aWV3UGFyYW0SGQoRcHJldmll" +
          "d193aWR0aF9tYXgYASACKAUSGgoScHJldmlld19oZWlnaHRfbWF4GAIgAigF" +
          "QkUKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5i" +
          "YXNlZnVuY0IRRmF4VHhQcmV2aWV3UGFyYW0=");
      // The library calls this after the build; the returned registry resolves extensions in
      // options.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // Stored before the next line reads it through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__Descriptor = Descriptor.MessageTypes[0];
        // Two names paired by position with the message's two fields: PreviewWidthMax first, then
        // PreviewHeightMax.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__Descriptor,
                new string[] { "PreviewWidthMax", "PreviewHeightMax", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Empty dependency array, because this descriptor imports nothing.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
