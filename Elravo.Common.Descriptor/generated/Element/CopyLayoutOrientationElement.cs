// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyLayoutOrientation (its CopyLayoutOrientationElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyLayoutOrientationElement {

    /// <summary>
    /// Adds nothing, so the registry that the assigner creates and returns stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once per application domain, before the first use of any static member. If decoding or
    /// building fails, the error is rethrown as TypeInitializationException on every later access.
    /// </summary>
    static CopyLayoutOrientationElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJDb3B5TGF5b3V0T3JpZW50YXRpb25FbGVtZW50LnByb3RvEh9Sb2RlbS5D", 
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50KlgKFUNvcHlMYXlvdXRPcmllbnRh", 
            "dGlvbhIeChpMQVlPVVRPUklFTlRBVElPTl9QT1JUUkFJVBABEh8KG0xBWU9V", 
            "VE9SSUVOVEFUSU9OX0xBTkRTQ0FQRRAC"));
      // InternalBuildGeneratedFileFrom calls this with the root it built. The field is written
      // here rather than after the call, and that is what makes Descriptor non-null once
      // construction completes.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so this build stands on the embedded bytes alone.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
