/*
 * Builds the protobuf file descriptor for this schema once per process from the embedded
 * serialized bytes and exposes it through Descriptor. The static constructor decodes the Base64
 * text and hands it to the library builder with no dependencies. The builder then calls the
 * assigner, which stores the built root in the private field and returns an extension registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanPowerSourceElement {
    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry, but the assigner still calls it when it assembles the registry
    /// it returns.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set only inside the assigner; it stays null until the builder has called back.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor access
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Static constructor
    /// <summary>
    /// C# runs this before any static member is first used, so Descriptor is already populated when
    /// it is read.
    /// </summary>
    static ScanPowerSourceElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChxTY2FuUG93ZXJTb3VyY2VFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24u" +
          "RGVzY3JpcHRvci5FbGVtZW50Kp8BCg9TY2FuUG93ZXJTb3VyY2USFwoTUE9X" +
          "RVJfU09VUkNFX1VOS09XThABEhMKD1BPV0VSX1NPVVJDRV9BQxACEhoKFlBP" +
          "V0VSX1NPVVJDRV9CVVNfUE9XRVIQAxIoCiRQT1dFUl9TT1VSQ0VfQlVTX1BP" +
          "V0VSX1dJVEhfQ0FQQUNJVFkQBBIYChRQT1dFUl9TT1VSQ0VfQkFUVEVSWRAF" +
          "QkIKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5l" +
          "bGVtZW50Qg9TY2FuUG93ZXJTb3VyY2U=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // A decoding or build failure here is rethrown by the runtime as a
      // TypeInitializationException on first use of the class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
