/*
 * Builds the protocol buffer file descriptor for a copy enlarge/reduce capability message, whose
 * fields are exposed as RatioCapability, FitToPageCapability, PaperSizeScaleCapability and
 * DefaultValue. The static constructor hands the decoded Base64 bytes and four imported file
 * descriptors to InternalBuildGeneratedFileFrom, and its assigner callback stores the result,
 * selects the message descriptor and builds the accessor table. Three of the imports are sibling
 * capability classes in this namespace. Reading their Descriptor properties runs their static
 * constructors before this file's descriptor is built.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyEnlargeReduceCapability {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set inside the assigner rather than directly in the constructor, because the library creates
    /// the FileDescriptor and passes it back through that delegate.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    static CopyEnlargeReduceCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFDb3B5RW5sYXJnZVJlZHVjZUNhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNv",
            "bW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jGhlDb3B5UmF0aW9DYXBhYmlsaXR5",
            "LnByb3RvGh1Db3B5Rml0VG9QYWdlQ2FwYWJpbGl0eS5wcm90bxoiQ29weVBh",
            "cGVyU2l6ZVNjYWxlQ2FwYWJpbGl0eS5wcm90bxoeQ29weUVubGFyZ2VSZWR1",
            "Y2VFbGVtZW50LnByb3RvIvkCChtDb3B5RW5sYXJnZVJlZHVjZUNhcGFiaWxp",
            "dHkSTwoQcmF0aW9fY2FwYWJpbGl0eRgBIAEoCzI1LlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkJhc2VGdW5jLkNvcHlSYXRpb0NhcGFiaWxpdHkSWQoWZml0",
            "X3RvX3BhZ2VfY2FwYWJpbGl0eRgCIAEoCzI5LlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkJhc2VGdW5jLkNvcHlGaXRUb1BhZ2VDYXBhYmlsaXR5EmMKG3Bh",
            "cGVyX3NpemVfc2NhbGVfY2FwYWJpbGl0eRgDIAEoCzI+LlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkJhc2VGdW5jLkNvcHlQYXBlclNpemVTY2FsZUNhcGFi",
            "aWxpdHkSSQoNZGVmYXVsdF92YWx1ZRgEIAEoCzIyLlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQuQ29weUVubGFyZ2VSZWR1Y2VCTwowY29tLmJy",
            "b3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmJhc2VmdW5jQhtD",
            "b3B5RW5sYXJnZVJlZHVjZUNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__Descriptor = Descriptor.MessageTypes[0];
        // Four names for four positions: RatioCapability binds to the first field in the
        // descriptor and DefaultValue to the fourth, matching the Builder's properties of the same
        // names.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__Descriptor,
                new string[] { "RatioCapability", "FitToPageCapability", "PaperSizeScaleCapability", "DefaultValue", });
        // The returned registry gathers extensions from this file and its four imports so the
        // library can re-parse the descriptor's options with them.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperSizeScaleCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The library checks this array against the imports recorded in the bytes, by count and by
      // name in order, and rejects a mismatch. Adding an import therefore means updating both this
      // array and the registry calls above.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability.Descriptor,
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperSizeScaleCapability.Descriptor,
            global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
