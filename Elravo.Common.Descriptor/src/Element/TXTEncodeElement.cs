/*
 * Builds a protocol-buffer file descriptor from the embedded Base64 data when the type is first
 * used and keeps it in the static field behind Descriptor. Its assigner only stores the root and
 * returns an empty extension registry. It builds no message descriptor or field accessor table.
 */
using pb = global::Google.ProtocolBuffers;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TXTEncodeElement {
    
    #region Static variables
    private static pb::Descriptors.FileDescriptor descriptor;
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    
    #region Descriptor
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static TXTEncodeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChZUWFRFbmNvZGVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50KhgKCVRYVEVuY29kZRILCgdDUF9VVEY4",
            "EANCPAovY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9y",
            "LmVsZW1lbnRCCVRYVEVuY29kZQ=="));
      // Stores the built root so that Descriptor returns a value after the static constructor
      // finishes.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds the descriptor with no dependencies; the library then calls the assigner.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
