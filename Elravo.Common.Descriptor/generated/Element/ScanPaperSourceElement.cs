// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ScanPaperSource (its ScanPaperSourceElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanPaperSourceElement {

    /// <summary>
    /// An empty body: the extension registry made in the assigner gets nothing added from this
    /// file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Stays null until the static constructor completes. Because reading it triggers that
    /// constructor, outside callers see the root that the assigner stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Concatenates the Base64 pieces, decodes them to bytes, and lets the library build the
    /// descriptor. The library then reports the result back through the assigner.
    /// </summary>
    static ScanPaperSourceElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxTY2FuUGFwZXJTb3VyY2VFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24u", 
            "RGVzY3JpcHRvci5FbGVtZW50KocBCg9TY2FuUGFwZXJTb3VyY2USEgoOUEFQ", 
            "RVJTT1VSQ0VfRkIQARITCg9QQVBFUlNPVVJDRV9BREYQAhIUChBQQVBFUlNP", 
            "VVJDRV9BVVRPEAMSGgoWUEFQRVJTT1VSQ0VfQURGX0RVUExFWBAEEhkKFVBB", 
            "UEVSU09VUkNFX0NBUkRfU0xPVBAF"));
      // Stores the built root into the static field first, then returns a fresh registry. That
      // registry stays empty because no extensions are registered.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Passing an empty dependency array means nothing must be built beforehand. Any failure in
      // decoding or building is thrown out of the static constructor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
