/*
 * Builds the protocol buffer file descriptor for a scan image quality message once, on first use
 * of the class, and exposes it with that message's descriptor and field accessor table. The static
 * constructor decodes serialized descriptor bytes and passes them to the library, which calls back
 * the assigner delegate. That delegate stores the root file descriptor, takes its first message
 * type and binds property names to it. No extensions are registered.
 */
using pb = global::Google.ProtocolBuffers;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanImageQualityOptionElement {
    #region Static variables
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__Descriptor;
    /// <summary>
    /// Links the message's fields to the properties named in the assigner, so reflection-style
    /// access can read and write values through the message and its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanImageQualityOption, global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing, so the registry the assigner returns stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pb::Descriptors.FileDescriptor descriptor;

    /// <summary>
    /// Set only inside the assigner; the static constructor runs before any outside access, so
    /// callers see the built value.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static ScanImageQualityOptionElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiNTY2FuSW1hZ2VRdWFsaXR5T3B0aW9uRWxlbWVudC5wcm90bxIfUm9kZW0u" +
          "Q29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudCKjAwoWU2NhbkltYWdlUXVhbGl0" +
          "eU9wdGlvbhIVCgpicmlnaHRuZXNzGAEgASgFOgEwEhMKCGNvbnRyYXN0GAIg" +
          "ASgFOgEwEh4KD2F1dG9fYnJpZ2h0bmVzcxgDIAEoCDoFZmFsc2USHgoPYXV0" +
          "b19jb2xvcl90b25lGAYgASgIOgVmYWxzZRIZCgxid190aHJlc2hvbGQYBCAB" +
          "KA06AzEyOBIRCgZzaGFkb3cYByABKAU6ATASFgoJaGlnaGxpZ2h0GAggASgF" +
          "OgMyMjASEAoFZ2FtbWEYBSABKAI6ATESLQoiYXV0b19jb2xvcl9tb25vX2Nv" +
          "bG9yX2RldGVjdF9sZXZlbBgJIAEoBToBNRIsCiFhdXRvX2NvbG9yX21vbm9f" +
          "Z3JheV9kZXRlY3RfbGV2ZWwYCiABKAU6ATUSHAoNY29sb3JfcHJvZmlsZRgL" +
          "IAEoCDoFZmFsc2USJQoaZXJyb3JfZGlmZnVzaW9uX2JyaWdodG5lc3MYDCAB" +
          "KAU6ATASIwoYZXJyb3JfZGlmZnVzaW9uX2NvbnRyYXN0GA0gASgFOgEwQkkK" +
          "L2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5lbGVt" +
          "ZW50QhZTY2FuSW1hZ2VRdWFsaXR5T3B0aW9u");
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        descriptor = root;
        // Reads back through the property just set; index 0 assumes this message is the first type
        // in the file.
        internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table pairs the names with the descriptor's fields by position, so this
        // order must match the field order.
        internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanImageQualityOption, global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__Descriptor,
                new string[] { "Brightness", "Contrast", "AutoBrightness", "AutoColorTone", "BwThreshold", "Shadow", "Highlight", "Gamma", "AutoColorMonoColorDetectLevel", "AutoColorMonoGrayDetectLevel", "ColorProfile", "ErrorDiffusionBrightness", "ErrorDiffusionContrast", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Passes no dependency files, so the descriptor may reference only its own types.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          }, assigner);
    }
  }
}
