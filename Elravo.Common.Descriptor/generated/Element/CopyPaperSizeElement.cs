// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyPaperSize (its CopyPaperSizeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyPaperSizeElement {

    /// <summary>
    /// Has no statements, so calling it with any registry leaves that registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Written only inside the assigner callback. It reads null only while the static constructor
    /// is still running.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Has no parameters and cannot be called directly. The runtime triggers it the first time
    /// Descriptor or RegisterAllExtensions is touched, and it runs only once.
    /// </summary>
    static CopyPaperSizeElement() {
      // The literals form one Base64 text split across lines. Convert.FromBase64String throws
      // FormatException if the joined text has a bad length or character, and that exception
      // escapes the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpDb3B5UGFwZXJTaXplRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRWxlbWVudCrIAwoNQ29weVBhcGVyU2l6ZRIQCgxQQVBFUlNJ", 
            "WkVfQTQQARIQCgxQQVBFUlNJWkVfQTUQAhIVChFQQVBFUlNJWkVfNFRJTUVT", 
            "NhADEhQKEFBBUEVSU0laRV9MRVRURVIQBBIQCgxQQVBFUlNJWkVfQTMQBRIR", 
            "Cg1QQVBFUlNJWkVfQTVMEAYSEAoMUEFQRVJTSVpFX0E2EAcSEAoMUEFQRVJT", 
            "SVpFX0I0EAgSEAoMUEFQRVJTSVpFX0I1EAkSEAoMUEFQRVJTSVpFX0I2EAoS", 
            "EwoPUEFQRVJTSVpFX0xFR0FMEAsSFwoTUEFQRVJTSVpFX0VYRUNVVElWRRAM", 
            "EhMKD1BBUEVSU0laRV9JTjRYNhANEhMKD1BBUEVSU0laRV9JTjVYNxAOEhQK", 
            "EFBBUEVSU0laRV9QSE9UT0wQDxIVChFQQVBFUlNJWkVfUEhPVE8yTBAQEhQK", 
            "EFBBUEVSU0laRV9IQUdBS0kQERIUChBQQVBFUlNJWkVfTEVER0VSEBISEwoP", 
            "UEFQRVJTSVpFX0ZPTElPEBMSGQoVUEFQRVJTSVpFX01FWElDT0xFR0FMEBQS", 
            "GAoUUEFQRVJTSVpFX0lORElBTEVHQUwQFQ=="));
      // The build passes its finished root in here. Storing it in the static field is the only way
      // Descriptor gets a value.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // A fresh registry is created on the single run of this delegate and then filled by
        // RegisterAllExtensions, which adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds the descriptor from the decoded bytes with an empty dependency list, then invokes
      // the assigner before returning.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
