// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopySelection5 (its CopySelection5Element.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopySelection5Element {

    /// <summary>
    /// The body is empty, so the registry that the assigner builds and hands back to the protobuf
    /// runtime never holds any extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Stays null until the assigner in the static constructor stores the runtime's root, so
    /// Descriptor can only return null if it is read before that constructor has finished.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, on first use of the class. It joins the Base64 pieces, decodes them into
    /// serialized descriptor bytes, and has the runtime build the FileDescriptor, which the runtime
    /// then passes to the assigner.
    /// </summary>
    static CopySelection5Element() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtDb3B5U2VsZWN0aW9uNUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5E", 
            "ZXNjcmlwdG9yLkVsZW1lbnQqgwEKDkNvcHlTZWxlY3Rpb241EhYKElNFTEVD", 
            "VElPTjVfSElHSEVTVBABEhUKEVNFTEVDVElPTjVfSElHSEVSEAISFQoRU0VM", 
            "RUNUSU9ONV9OT1JNQUwQAxIUChBTRUxFQ1RJT041X0xPV0VSEAQSFQoRU0VM", 
            "RUNUSU9ONV9MT1dFU1QQBQ=="));
      // The runtime calls this with the built root. Storing it here is the only step that makes
      // Descriptor non-null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means this descriptor is built without first loading any other
      // holder class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
