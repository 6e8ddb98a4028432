// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ESPjFeedMode (its ESPjFeedModeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ESPjFeedModeElement {

    /// <summary>
    /// Creates and keeps the protocol-buffer file descriptor for the ESPjFeedMode enum. The static
    /// constructor runs on first access and decodes the embedded Base64 text into descriptor bytes.
    /// It asks the library to build the file with no dependencies, and the assigner callback stores
    /// the finished file where Descriptor reads it. There are no extensions, so the registry stays
    /// empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null before the static constructor completes. Because Descriptor is a static member of this
    /// class, reading it starts that constructor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static ESPjFeedModeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlFU1BqRmVlZE1vZGVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50KoABCgxFU1BqRmVlZE1vZGUSFQoRUEpfRkVFRF9N", 
            "T0RFX0ZSRUUQABIaChZQSl9GRUVEX01PREVfRklYRURQQUdFEAESGgoWUEpf", 
            "RkVFRF9NT0RFX0VORE9GUEFHRRACEiEKHVBKX0ZFRURfTU9ERV9FTkRPRlBB", 
            "R0VSRVRSQUNUEAM="));
      // Must assign descriptor first, since this is the only place the built root is captured.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
