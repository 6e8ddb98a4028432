/*
 * Builds the protocol buffers file descriptor for one message type and exposes it through static
 * fields. The static constructor decodes embedded descriptor bytes and passes them to the protocol
 * buffers runtime. The runtime then calls an assigner that stores the file descriptor, takes its
 * first message type and builds a reflection accessor table for that message's four properties.
 * The statics are filled only after the constructor has run.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FileSaveSplit {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FileSaveSplit, global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder> internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so the registry handed back to the runtime holds no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static FileSaveSplit() {
      // Base64 text of the serialized file descriptor, joined into one string before decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNGaWxlU2F2ZVNwbGl0LnByb3RvEh9Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5FbGVtZW50IvUBCg1GaWxlU2F2ZVNwbGl0EhMKC3BhZ2VzX2NvdW50GAIg",
            "ASgFEhcKD2RvY3VtZW50c19jb3VudBgDIAEoBRJbCgR0eXBlGAQgASgOMjgu",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5GaWxlU2F2ZVNwbGl0",
            "LlNwbGl0VHlwZToTUGFnZXNDb3VudFNwZWNpZmllZBIWCgdlbmFibGVkGAUg",
            "ASgIOgVmYWxzZSJBCglTcGxpdFR5cGUSFwoTUGFnZXNDb3VudFNwZWNpZmll",
            "ZBABEhsKF0RvY3VtZW50c0NvdW50U3BlY2lmaWVkEAJCQAovY29tLmJyb3Ro",
            "ZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCDUZpbGVT",
            "YXZlU3BsaXQ="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 selects the first message type declared in the decoded descriptor.
        internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FileSaveSplit, global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder>(
                internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__Descriptor,
                new string[] { "PagesCount", "DocumentsCount", "Type", "Enabled", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the descriptor is built with no dependency files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
