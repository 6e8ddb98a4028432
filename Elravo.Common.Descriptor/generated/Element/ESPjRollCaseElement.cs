// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ESPjRollCase (its ESPjRollCaseElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ESPjRollCaseElement {

    /// <summary>
    /// Supplies the protocol-buffer file descriptor for the ESPjRollCase enum, built once on first
    /// use of the class. The static constructor decodes the embedded Base64 text. The library turns
    /// the bytes into a FileDescriptor and passes it to the assigner. The assigner saves it for
    /// Descriptor and returns a registry to which RegisterAllExtensions adds nothing.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Set by the assigner and read through Descriptor. It is never reassigned after static
    /// construction.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static ESPjRollCaseElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlFU1BqUm9sbENhc2VFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50KlYKDEVTUGpSb2xsQ2FzZRITCg9QSl9ST0xMQ0FT", 
            "RV9PRkYQABISCg5QSl9ST0xMQ0FTRV9PThABEh0KGVBKX1JPTExDQVNFX1dJ", 
            "VEhfQU5USUNVUkwQAg=="));
      // The library calls this delegate while building the file. The registry it returns holds no
      // extensions.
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
