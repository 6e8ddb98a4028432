/*
 * Builds the protobuf file descriptor for CopyColorModeElement from embedded Base64 bytes and
 * makes it available as Descriptor. The assigner callback stores only the root descriptor, with no
 * message accessor tables. It returns a registry that stays empty because RegisterAllExtensions
 * adds nothing.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyColorModeElement {
    #region Extension registration
    /// <summary>
    /// Leaves the registry unchanged; there are no extensions to add.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Null until the assigner below stores the built file.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Executed once, ahead of the first access to Descriptor.
    /// </summary>
    static CopyColorModeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChpDb3B5Q29sb3JNb2RlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRWxlbWVudCo4Cg1Db3B5Q29sb3JNb2RlEhMKD0NPTE9STU9E",
            "RV9DT0xPUhABEhIKDkNPTE9STU9ERV9NT05PEAJCQAovY29tLmJyb3RoZXIu",
            "cG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCDUNvcHlDb2xv",
            "ck1vZGU="));
      // The library calls this with the built file; storing it makes Descriptor return it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency array entries, so this file is built on its own.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
