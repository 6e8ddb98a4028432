/*
 * Builds the print-area schema's file descriptor once, in the static constructor, from embedded
 * Base64 bytes and the descriptors of the two imported element schemas. The library parses the
 * bytes, resolves the imports and then calls the assigner. The assigner stores the file
 * descriptor, picks out both message descriptors by index, builds their reflection accessor tables
 * and returns an extension registry. All state is static and stays null until that finishes, so
 * any code reading these fields first depends on this class's static constructor having run.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// Holds the schema for printable page area; it defines two message types.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintArea {
    
    #region Extension registration
    /// <summary>
    /// Adds nothing, as this schema declares no extensions, but the assigner still calls it when it
    /// builds the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner runs. Message classes read these four fields for their descriptor
    /// and reflection tables.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ImageableArea, global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__FieldAccessorTable;
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintArea, global::Elravo.Common.Descriptor.BaseFunc.PrintArea.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Gives the file descriptor, which is null only until the assigner sets it during static
    /// construction.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pb::Descriptors.FileDescriptor descriptor;
    
    static PrintArea() {
      // A malformed Base64 string makes FromBase64String throw here, which surfaces as a type
      // initialization exception and leaves this class unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Cg9QcmludEFyZWEucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJh" +
          "c2VGdW5jGhVSZWN0U2l6ZUVsZW1lbnQucHJvdG8aF1Jlc29sdXRpb25FbGVt" +
          "ZW50LnByb3RvIi4KDUltYWdlYWJsZUFyZWESDQoFd2lkdGgYASACKAUSDgoG" +
          "aGVpZ2h0GAIgAigFItQBCglQcmludEFyZWESPQoKcGFwZXJfc2l6ZRgBIAIo" +
          "CzIpLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUmVjdFNpemUS" +
          "PwoKcmVzb2x1dGlvbhgCIAIoCzIrLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkVsZW1lbnQuUmVzb2x1dGlvbhJHCg5pbWFnZWFibGVfYXJlYRgDIAIoCzIv" +
          "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkltYWdlYWJsZUFy" +
          "ZWFCPQowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9y" +
          "LmJhc2VmdW5jQglQcmludEFyZWE=");
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // This must come first, because the lookups below go through the Descriptor property and
        // would otherwise read null.
        descriptor = root;
        // The imageable area message is declared first, so it takes index 0, and PrintArea takes
        // index 1.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__Descriptor = Descriptor.MessageTypes[0];
        // "Width" and "Height" must name properties on ImageableArea and its Builder, in schema
        // field order.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ImageableArea, global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__Descriptor,
                new string[] { "Width", "Height", });
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__Descriptor = Descriptor.MessageTypes[1];
        // Each of the three names binds to the field at the same position, so reordering them
        // swaps which property reads which field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintArea, global::Elravo.Common.Descriptor.BaseFunc.PrintArea.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintArea__Descriptor,
                new string[] { "PaperSize", "Resolution", "ImageableArea", });
        // The returned registry combines this file's extensions with those of both imported
        // element schemas.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.RectSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The rectangle size and resolution element schemas must be passed in the same order as the
      // import list.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.RectSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
