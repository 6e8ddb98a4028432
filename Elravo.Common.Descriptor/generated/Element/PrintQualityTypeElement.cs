// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.PrintQualityType (its PrintQualityTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PrintQualityTypeElement {

    /// <summary>
    /// Has no body, so the registry created by the assigner below stays without extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null until the assigner runs during static construction. That happens before Descriptor can
    /// be read, so the getter returns the built descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static PrintQualityTypeElement() {
      // Joins the literal pieces and Base64-decodes them into the serialized descriptor. A
      // decoding failure would throw out of the type initializer and make the class unusable
      // afterwards.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1QcmludFF1YWxpdHlUeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9u", 
            "LkRlc2NyaXB0b3IuRWxlbWVudCqFAQoQUHJpbnRRdWFsaXR5VHlwZRIRCg1E", 
            "UkFGVF9RVUFMSVRZEAASFAoQRE9DVU1FTlRfUVVBTElUWRABEhEKDVBIT1RP", 
            "X1FVQUxJVFkQAhISCg5OT1JNQUxfUVVBTElUWRADEhAKDEhJR0hfUVVBTElU", 
            "WRAEEg8KC0VDT19RVUFMSVRZEAU="));
      // Receives the built descriptor from the library, stores it, and returns a fresh registry
      // that remains empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds with an empty dependency array, so only these bytes are used, then calls the
      // assigner with the result.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
