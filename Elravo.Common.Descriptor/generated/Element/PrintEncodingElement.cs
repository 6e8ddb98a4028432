// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.PrintEncodingType (its PrintEncodingElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PrintEncodingElement {

    /// <summary>
    /// Has an empty body, so any registry passed in, including the one the assigner below creates,
    /// ends up with no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null until the assigner stores the built descriptor. The static constructor runs before
    /// Descriptor is first read, so readers see it already set.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static PrintEncodingElement() {
      // Joins the literal pieces and Base64-decodes them into the serialized descriptor. Malformed
      // text would throw here, inside the type initializer, and leave the class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpQcmludEVuY29kaW5nRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRWxlbWVudCqRAQoRUHJpbnRFbmNvZGluZ1R5cGUSDwoLUE9T", 
            "VF9TQ1JJUFQQABIOCgpCUl9HRU5FUklDEAESJgoiUENMX0JBU0VfTU9OT0NI", 
            "Uk9NRV9MQVNFUl9TUEVDSUZJQxACEhkKFUlOS0pFVF9NT0RFTF9TUEVDSUZJ", 
            "QxADEg4KClBXR19SQVNURVIQBBIICgRBVVRPEAU="));
      // The library calls this back with the built descriptor. It records the descriptor and
      // returns a new registry that RegisterAllExtensions leaves empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds the descriptor with no dependency files supplied, then passes the result to the
      // assigner above.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
