/*
 * Builds the protobuf file descriptor for ConnectionTypeElement from embedded Base64 bytes and
 * exposes it through Descriptor. No message accessor tables are created; the assigner only keeps
 * the root and hands back a registry that the empty RegisterAllExtensions leaves empty.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ConnectionTypeElement {
    #region Extension registration
    /// <summary>
    /// Adds no extensions to the registry it is given.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set by the assigner during the static constructor and read through Descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// C# runs this static constructor once, before Descriptor is first read.
    /// </summary>
    static ConnectionTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChtDb25uZWN0aW9uVHlwZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQqUwoOQ29ubmVjdGlvblR5cGUSEAoMSVBWNF9O",
            "RVRXT1JLEAASBwoDVVNCEAESDQoJQkxVRVRPT1RIEAISBwoDTkZDEAMSDgoK",
            "UkVNT1RFX0dDUBAEQkEKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24u",
            "ZGVzY3JpcHRvci5lbGVtZW50Qg5Db25uZWN0aW9uVHlwZQ=="));
      // Callback from the library once the descriptor is built. It stores the root and returns the
      // registry the library uses for this file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Built with no dependencies, so no other static constructor is triggered from here.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
