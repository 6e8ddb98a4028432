// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ScanColorType (its ScanColorTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanColorTypeElement {

    /// <summary>
    /// The body is empty, so the registry that the assigner creates and returns never receives any
    /// extensions from this class.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Holds null until the static constructor's assigner stores the built root. Any outside read
    /// runs that constructor first, so it returns the assigned value.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Turns the embedded Base64 text into descriptor bytes, then lets the library build the
    /// FileDescriptor and call the assigner back with the result.
    /// </summary>
    static ScanColorTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpTY2FuQ29sb3JUeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRWxlbWVudCqEAQoNU2NhbkNvbG9yVHlwZRIdChlDT0xPUlRZ", 
            "UEVfQkxBQ0tfQU5EX1dISVRFEAASEgoOQ09MT1JUWVBFX0dSQVkQARIXChND", 
            "T0xPUlRZUEVfVFJVRV9HUkFZEAISEwoPQ09MT1JUWVBFX0NPTE9SEAMSEgoO", 
            "Q09MT1JUWVBFX0FVVE8QBA=="));
      // Stores root before anything else so Descriptor is already set when the library resumes.
      // Then returns a registry that stays empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array declares that no other files are imported. If the bytes fail to decode or
      // build, the exception escapes the static constructor and the class cannot be initialized.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
