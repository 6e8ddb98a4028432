// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.LayoutType (its LayoutTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class LayoutTypeElement {

    /// <summary>
    /// Turns embedded serialized bytes into the protobuf file descriptor for the LayoutType enum's
    /// schema and keeps it in a static field. The descriptor is built once, when the class is first
    /// used. An assigner callback stores the result and returns an extension registry that receives
    /// no entries.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Assigned once, through the callback below.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      // Reading this triggers type initialization first, so the descriptor is built before it is
      // returned.
      get { return descriptor; }
    }

    static LayoutTypeElement() {
      // Concatenation happens before base64 decoding, so the chunk boundaries carry no meaning.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdMYXlvdXRUeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2Ny", 
            "aXB0b3IuRWxlbWVudCpxCgpMYXlvdXRUeXBlEgkKBUwxSU4xEAASCQoFTDJJ", 
            "TjEQARIJCgVMNElOMRACEgkKBUw5SU4xEAMSCgoGTDE2SU4xEAQSCQoFTDFU", 
            "TzIQBRIJCgVMMVRPNBAGEgkKBUwxVE85EAcSCgoGTDFUTzE2EAg="));
      // Runs during the builder call and receives the root descriptor it produced.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array is empty, so nothing outside these bytes is needed to build the
      // descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
