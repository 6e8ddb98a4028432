// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono (its CopyRemoveBackgroundMonoElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyRemoveBackgroundMonoElement {

    /// <summary>
    /// Registers nothing, so the registry passed in keeps whatever entries it already had and gains
    /// none.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null until the assigner stores the root built in the static constructor. It is assigned
    /// exactly once.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// The getter has no check of its own, because the runtime guarantees the static constructor
    /// has run before the getter executes.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once and blocks concurrent first callers until it finishes. If it throws, the class
    /// stays unusable and each access throws TypeInitializationException.
    /// </summary>
    static CopyRemoveBackgroundMonoElement() {
      // string.Concat joins the literals, and the result must form valid Base64 as a whole.
      // Otherwise FormatException escapes the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVDb3B5UmVtb3ZlQmFja2dyb3VuZE1vbm9FbGVtZW50LnByb3RvEh9Sb2Rl", 
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50KrUBChhDb3B5UmVtb3ZlQmFj", 
            "a2dyb3VuZE1vbm8SHAoYUkVNT1ZFQkFDS0dST1VORE1PTk9fT0ZGEAESHQoZ", 
            "UkVNT1ZFQkFDS0dST1VORE1PTk9fQVVUTxACEhwKGFJFTU9WRUJBQ0tHUk9V", 
            "TkRNT05PX0xPVxADEh8KG1JFTU9WRUJBQ0tHUk9VTkRNT05PX01FRElVTRAE", 
            "Eh0KGVJFTU9WRUJBQ0tHUk9VTkRNT05PX0hJR0gQBQ=="));
      // The build calls this delegate with the descriptor it produced. The body stores it and
      // returns a registry that stays empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are given, so the build relies only on the decoded bytes. The
      // assigner has run before this returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
