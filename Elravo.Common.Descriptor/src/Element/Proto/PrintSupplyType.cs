/*
 * Builds the protocol buffer file descriptor for the print supply type and exposes it through
 * Descriptor. The static constructor decodes the Base64 bytes and builds the file with no
 * dependencies. The assigner only records the root, because this class keeps no message
 * descriptors or accessor tables.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintSupplyType {
    #region Extensions
    /// <summary>
    /// Adds nothing; the assigner calls it and returns the resulting empty registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      // Returns null until the static constructor's assigner has stored the root, and using this
      // property is itself enough to run that constructor.
      get { return PrintSupplyType.descriptor; }
    }
    static PrintSupplyType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVQcmludFN1cHBseVR5cGUucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkVsZW1lbnQqVQoPUHJpbnRTdXBwbHlUeXBlEhQKB1VOS05PV04Q////",
            "////////ARINCglDQVJUUklER0UQABITCg9TSU1QTEVDQVJUUklER0UQARII",
            "CgRUQU5LEAJCQgovY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNj",
            "cmlwdG9yLmVsZW1lbnRCD1ByaW50U3VwcGx5VHlwZQ=="));
      // Only the root is kept; with no message fields to fill, nothing here depends on message
      // indexes or property name order.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // An empty dependency list means the descriptor bytes must not import another file; if they
      // do, building the descriptor fails within the static constructor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
