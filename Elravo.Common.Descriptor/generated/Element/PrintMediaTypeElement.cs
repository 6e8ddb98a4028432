// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.PrintMediaType (its PrintMediaTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PrintMediaTypeElement {

    /// <summary>
    /// Does nothing, so the registry created in the assigner below carries no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Holds the built descriptor once the assigner runs. Because the static constructor runs
    /// before the Descriptor getter, the getter never returns the unset value to callers.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static PrintMediaTypeElement() {
      // Joins the literal pieces and Base64-decodes them into the serialized descriptor. If
      // decoding failed, the exception would escape the type initializer and every later access to
      // this class would fail.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtQcmludE1lZGlhVHlwZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5E", 
            "ZXNjcmlwdG9yLkVsZW1lbnQqvQEKDlByaW50TWVkaWFUeXBlEg8KC1BMQUlO", 
            "X1BBUEVSEAASEAoMSU5LSkVUX1BBUEVSEAESEAoMR0xPU1NZX1BBUEVSEAIS", 
            "EgoOQlJfUEhPVE9fUEFQRVIQAxIMCghFTlZFTE9QRRAEEhMKD1BSSU5UQUxC", 
            "RV9MQUJFTBAFEh4KGk1lZGlhV2VpZ2h0VHlwZV9XZWFrZXN0TG93EAYSHwob", 
            "TWVkaWFXZWlnaHRUeXBlX1dlYWtlc3RIaWdoEAc="));
      // Called back by the library with the finished descriptor. It stores the descriptor, then
      // returns a new registry that RegisterAllExtensions leaves empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency files are supplied, so the descriptor is built from these bytes alone before
      // being given to the assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
