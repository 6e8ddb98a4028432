/*
 * Builds the protocol buffer file descriptor for a copy density capability message, whose fields
 * are exposed through the properties Items and DefaultValue. The static constructor decodes the
 * embedded Base64 bytes and passes them, with the descriptor of one imported file, to
 * InternalBuildGeneratedFileFrom. That call hands the result to the assigner delegate, which
 * stores the file descriptor, picks out the message descriptor and builds the field accessor
 * table. Reading Descriptor or either internal field runs that constructor once, after the
 * imported file's own setup has been forced by reading its Descriptor.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyDensityCapability {
    #region Extension registration
    /// <summary>
    /// Empty because this file declares no extensions; the assigner still calls it so the registry
    /// setup has the same shape as in files that have imports.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyDensityCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtDb3B5RGVuc2l0eUNhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkJhc2VGdW5jGhtDb3B5U2VsZWN0aW9uNUVsZW1lbnQucHJv",
            "dG8inwEKFUNvcHlEZW5zaXR5Q2FwYWJpbGl0eRI+CgVpdGVtcxgBIAMoDjIv",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVNlbGVjdGlv",
            "bjUSRgoNZGVmYXVsdF92YWx1ZRgCIAEoDjIvLlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkVsZW1lbnQuQ29weVNlbGVjdGlvbjVCSQowY29tLmJyb3RoZXIu",
            "cG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmJhc2VmdW5jQhVDb3B5RGVu",
            "c2l0eUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must come after the line above, since Descriptor reads the field that line sets; index 0
        // is the first message type declared in the decoded bytes.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__Descriptor = Descriptor.MessageTypes[0];
        // Names pair by position with the message's fields, so Items binds to the first field and
        // DefaultValue to the second; reordering them misbinds the accessors.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopySelection5Element.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopySelection5Element.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
