// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor (its CopyRemoveBackgroundColorElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyRemoveBackgroundColorElement {

    /// <summary>
    /// Adds nothing, so the registry it receives, including the one built in the assigner, stays
    /// empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Starts as null and gets its value from the assigner during type initialization. No other
    /// member writes it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Touching this property first runs the static constructor to completion. Every read
    /// afterwards returns the same stored descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs exactly once, before any static member is used. A FormatException from decoding or an
    /// error from the build is wrapped in TypeInitializationException.
    /// </summary>
    static CopyRemoveBackgroundColorElement() {
      // The literals are joined first, so validity is checked on the whole text, not per literal.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZDb3B5UmVtb3ZlQmFja2dyb3VuZENvbG9yRWxlbWVudC5wcm90bxIfUm9k", 
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudCqbAQoZQ29weVJlbW92ZUJh", 
            "Y2tncm91bmRDb2xvchIdChlSRU1PVkVCQUNLR1JPVU5EQ09MT1JfT0ZGEAES", 
            "HQoZUkVNT1ZFQkFDS0dST1VORENPTE9SX0xPVxACEiAKHFJFTU9WRUJBQ0tH", 
            "Uk9VTkRDT0xPUl9OT1JNQUwQAxIeChpSRU1PVkVCQUNLR1JPVU5EQ09MT1Jf", 
            "SElHSBAE"));
      // Called back by the build with the finished root. Setting the field here ensures it holds a
      // value as soon as the constructor ends.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds with an empty dependency array and hands the result to the assigner before
      // returning.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
