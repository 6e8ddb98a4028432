/*
 * Builds the protobuf file descriptor for CloudServiceTypeElement from embedded Base64 bytes and
 * exposes it as Descriptor. Unlike the message files in this group, it keeps no message descriptor
 * or accessor table. The assigner only stores the root and returns a registry filled by the empty
 * RegisterAllExtensions.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CloudServiceTypeElement {
    #region Extension registration
    /// <summary>
    /// Registers nothing, so the registry built in the assigner below stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Holds the built file descriptor; the static constructor sets it through the assigner.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first read of Descriptor.
    /// </summary>
    static CloudServiceTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Ch1DbG91ZFNlcnZpY2VUeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudCqPAQoQQ2xvdWRTZXJ2aWNlVHlwZRILCgdE",
            "Uk9QQk9YEAESDQoJT05FX0RSSVZFEAISEAoMR09PR0xFX0RSSVZFEAMSDAoI",
            "RVZFUk5PVEUQBBILCgdPVVRMT09LEAUSFQoRU0hBUkVQT0lOVF9PTkxJTkUQ",
            "BhIbChdVTkRFRklORURfQ0xPVURfU0VSVklDRRAKQkMKL2NvbS5icm90aGVy",
            "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5lbGVtZW50QhBDbG91ZFNl",
            "cnZpY2VUeXBl"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Stored first so that Descriptor returns the built file as soon as the callback finishes.
        descriptor = root;
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // An empty dependency array: this file imports no other descriptor file, so nothing else is
      // built first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
