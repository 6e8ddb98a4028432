// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.PDFCompatibility (its PDFCompatibilityElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PDFCompatibilityElement {

    /// <summary>
    /// Adds no extensions; the method exists so the assigner below can call it the same way for
    /// every descriptor holder.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Because this getter is a static member, C# runs the static constructor before it returns, so
    /// the field has been assigned by then.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static PDFCompatibilityElement() {
      // Decodes the serialized descriptor once, inside the static constructor; the bytes are
      // handed on unread.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1QREZDb21wYXRpYmlsaXR5RWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9u", 
            "LkRlc2NyaXB0b3IuRWxlbWVudCrJAQoQUERGQ29tcGF0aWJpbGl0eRIJCgVQ", 
            "REYxNRACEgkKBVBERjE0EAMSCQoFUERGMTMQBBIJCgVQREYxMhAFEgkKBVBE", 
            "RjExEAYSCQoFUERGMTAQBxIJCgVQREZBXxAIEgkKBVBERjE2EAkSCQoFUERG", 
            "MTcQChIKCgZQREZBMkIQCxIKCgZQREZBMlUQDBIKCgZQREZBMUEQDRIKCgZQ", 
            "REZBMkEQDhIKCgZQREZBM0IQDxIKCgZQREZBM1UQEBIKCgZQREZBM0EQEQ=="));
      // The library calls this delegate with the descriptor it has just built; the descriptor is
      // stored, and an empty extension registry is returned.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // An empty dependency array means this descriptor stands alone.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
