/*
 * Holds the file-level descriptor for the RectSize message. On first use, the static constructor
 * decodes embedded descriptor bytes and builds a file descriptor with no dependencies. A callback
 * then stores the root, takes its first message type and builds the reflection accessor table for
 * RectSize.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RectSizeElement {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_RectSize__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.RectSize, global::Elravo.Common.Descriptor.Element.RectSize.Builder> internal__static_Elravo_Common_Descriptor_Element_RectSize__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty, so the registry returned by the assigner callback contains no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static RectSizeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat("ChVSZWN0U2l6ZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkVsZW1lbnQi2gEKCFJlY3RTaXplEhAKBXdpZHRoGAEgASgFOgEwEhEK",
            "BmhlaWdodBgCIAEoBToBMBJICgR1bml0GAMgASgOMi4uUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudC5SZWN0U2l6ZS5Vbml0OgpNSUxMX01FVEVS",
            "EhwKEWhvcml6b250YWxfb2Zmc2V0GAQgASgFOgEwEhoKD3ZlcnRpY2FsX29m",
            "ZnNldBgFIAEoBToBMCIlCgRVbml0Eg0KCU1JTExfSU5DSBABEg4KCk1JTExf",
            "TUVURVIQAkI7Ci9jb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2Ny",
            "aXB0b3IuZWxlbWVudEIIUmVjdFNpemU="));
      // Runs during InternalBuildGeneratedFileFrom, so descriptor and the two internal fields
      // remain null until that call finishes.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 assumes RectSize is the first message declared in the embedded descriptor.
        internal__static_Elravo_Common_Descriptor_Element_RectSize__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_RectSize__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.RectSize, global::Elravo.Common.Descriptor.Element.RectSize.Builder>(internal__static_Elravo_Common_Descriptor_Element_RectSize__Descriptor,
                new string[] { "Width", "Height", "Unit", "HorizontalOffset", "VerticalOffset", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor imports no other files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
