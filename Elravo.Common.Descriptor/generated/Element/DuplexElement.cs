// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.Duplex (its DuplexElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DuplexElement {

    /// <summary>
    /// The body is empty, so the registry that the assigner returns has no extensions in it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Holds the runtime's built root. It is null until static construction assigns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, on first access. It decodes the embedded descriptor bytes and has the runtime
    /// build them with no dependencies.
    /// </summary>
    static DuplexElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNEdXBsZXhFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVzY3JpcHRv", 
            "ci5FbGVtZW50KkQKBkR1cGxleBILCgdTSU1QTEVYEAASFQoRRkxJUF9PTl9M", 
            "T05HX0VER0UQARIWChJGTElQX09OX1NIT1JUX0VER0UQAg=="));
      // The runtime's callback. Storing root here is what makes Descriptor usable.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are supplied, so this holder does not wait on any other class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
