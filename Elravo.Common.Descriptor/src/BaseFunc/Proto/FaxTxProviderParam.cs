/*
 * Builds the protobuf file descriptor for a message that wraps the messages described by
 * FaxTxParam and FaxTxPreviewParam, and caches its accessor table. Reading those two classes'
 * Descriptor properties runs their static constructors, so both are fully built before this file
 * links against them. The assigner then stores the root, selects the message and chains the
 * extension registrations of this file and both imports into one registry.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// Debuggers step over this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FaxTxProviderParam {
    
    #region Extension registration
    /// <summary>
    /// Adds nothing; this file declares no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// First top-level message descriptor, set in the assigner.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__FieldAccessorTable;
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
    /// Runs once, on first use, after both imported descriptors have been built.
    /// </summary>
    static FaxTxProviderParam() {
      // Serialized descriptor whose two imports must match the array passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChhGYXhUeFByb3ZpZGVyUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNj" +
          "cmlwdG9yLkJhc2VGdW5jGhBGYXhUeFBhcmFtLnByb3RvGhdGYXhUeFByZXZp" +
          "ZXdQYXJhbS5wcm90byKnAQoSRmF4VHhQcm92aWRlclBhcmFtEj8KCWZheF9w" +
          "YXJhbRgBIAIoCzIsLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5j" +
          "LkZheFR4UGFyYW0SUAoTZmF4VHhfcHJldmlld19wYXJhbRgCIAEoCzIzLlJv" +
          "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkZheFR4UHJldmlld1Bh" +
          "cmFtQkYKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv" +
          "ci5iYXNlZnVuY0ISRmF4VHhQcm92aWRlclBhcmFt");
      // The library calls this after the build and uses the returned registry for extensions in
      // options.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // Stored first, because the next line reads it through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__Descriptor = Descriptor.MessageTypes[0];
        // FaxParam is paired with the first field and FaxTxPreviewParam with the second, by
        // position.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__Descriptor,
                new string[] { "FaxParam", "FaxTxPreviewParam", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Calls the imported classes' own registration methods, which currently add nothing but
        // keep the chain complete.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxPreviewParam.RegisterAllExtensions(registry);
        return registry;
      };
      // Both dependencies must stay in the descriptor's import order; the library compares them
      // position by position.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxParam.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxPreviewParam.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
