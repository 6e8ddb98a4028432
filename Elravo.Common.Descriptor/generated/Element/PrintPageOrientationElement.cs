// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.PrintPageOrientation (its PrintPageOrientationElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PrintPageOrientationElement {

    /// <summary>
    /// Empty body: no extensions are added to the registry it receives.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Set only by the assigner during static construction. Because that construction precedes the
    /// first read of Descriptor, the getter returns the built value.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static PrintPageOrientationElement() {
      // Concatenates the literal pieces and Base64-decodes them into the serialized descriptor.
      // Any decoding exception would be raised from the type initializer, so later uses of the
      // class would fail too.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFQcmludFBhZ2VPcmllbnRhdGlvbkVsZW1lbnQucHJvdG8SH1JvZGVtLkNv", 
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQqXgoUUHJpbnRQYWdlT3JpZW50YXRp", 
            "b24SDAoIUE9SVFJBSVQQABINCglMQU5EU0NBUEUQARITCg9SRVZFUlNFUE9S", 
            "VFJBSVQQAhIUChBSRVZFUlNFTEFORFNDQVBFEAM="));
      // Called by the library with the built descriptor. It records the descriptor and returns a
      // new, empty extension registry.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds the descriptor from the decoded bytes with no dependency files, then calls the
      // assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
