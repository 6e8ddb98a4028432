/*
 * Builds the reflection metadata for the ESPrintPreviewParam message. Its descriptor has no
 * dependencies: the static constructor decodes the embedded bytes and builds them with an empty
 * dependency array, and the assigner fills the static fields. ESPrintProviderParam reads this
 * class's Descriptor, so that class's first use triggers this setup.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Static variables
  /// <summary>
  /// The debugger treats this class as non-user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ESPrintPreviewParam {
    #region Extension registration
    /// <summary>
    /// Registers nothing because the body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner runs; then the first message type in the file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__Descriptor;
    /// <summary>
    /// The two names, PreviewWidthMax and PreviewHeightMax, pair in order with the message's first
    /// and second fields.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once before any static member is first accessed.
    /// </summary>
    static ESPrintPreviewParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChlFU1ByaW50UHJldmlld1BhcmFtLnByb3RvEiBSb2RlbS5Db21tb24uRGVz" +
          "Y3JpcHRvci5CYXNlRnVuYyJMChNFU1ByaW50UHJldmlld1BhcmFtEhkKEXBy" +
          "ZXZpZXdfd2lkdGhfbWF4GAEgAigFEhoKEnByZXZpZXdfaGVpZ2h0X21heBgC" +
          "IAIoBUJHCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0" +
          "b3IuYmFzZWZ1bmNCE0VTUHJpbnRQcmV2aWV3UGFyYW0=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set first so the following line can read it through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__Descriptor,
                new string[] { "PreviewWidthMax", "PreviewHeightMax", });
        // The registry receives only this file's empty registration, since there are no
        // dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means no other descriptor is built or needed before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
