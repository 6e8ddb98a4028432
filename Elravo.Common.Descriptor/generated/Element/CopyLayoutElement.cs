// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyLayout (its CopyLayoutElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyLayoutElement {

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Stays null until the assigner in the static constructor stores the built descriptor. Nothing
    /// else assigns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this property first forces the static constructor to finish. When construction
    /// succeeds, callers get the built value rather than null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static CopyLayoutElement() {
      // string.Concat joins the pieces before decoding, so only the whole text has to be valid
      // Base64. Changing one piece shifts every byte that follows it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdDb3B5TGF5b3V0RWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2Ny", 
            "aXB0b3IuRWxlbWVudCqDAQoKQ29weUxheW91dBIRCg1MQVlPVVRfTk9STUFM", 
            "EAESDwoLTEFZT1VUXzJJTjEQAhIRCg1MQVlPVVRfMklOMUlEEAMSFAoQTEFZ", 
            "T1VUXzJJTjFJRF9MUhAEEg8KC0xBWU9VVF80SU4xEAUSFwoTTEFZT1VUX1BP", 
            "U1RFUjFUTzNYMxAG"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the descriptor is built with no other file descriptors to resolve
      // against. The assigner receives the result.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
