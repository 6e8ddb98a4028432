/*
 * Builds the protocol buffer file descriptor for an enlarge/reduce validation element message,
 * whose fields are exposed as EnlargeReduceType, Ratio, FitToPage and PaperSizeScale. Its static
 * constructor decodes the embedded Base64 bytes and builds the descriptor against three imports:
 * CopyValueRange from this namespace and two element files from the Element namespace. The
 * assigner callback stores the file descriptor, selects its first message type and builds the
 * accessor table. CopyLayoutAndEnlargeReduceValidation lists this class's Descriptor as a
 * dependency, so building that file triggers this one.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyEnlargeReduceValidationElement {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Internal so code elsewhere in this assembly can reach the message descriptor directly,
    /// without going through the file descriptor's MessageTypes list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor; it is written once, by the assigner, while the static
    /// constructor runs.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    static CopyEnlargeReduceValidationElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihDb3B5RW5sYXJnZVJlZHVjZVZhbGlkYXRpb25FbGVtZW50LnByb3RvEiBS",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYxoUQ29weVZhbHVlUmFu",
            "Z2UucHJvdG8aIkNvcHlFbmxhcmdlUmVkdWNlVHlwZUVsZW1lbnQucHJvdG8a",
            "H0NvcHlQYXBlclNpemVTY2FsZUVsZW1lbnQucHJvdG8ingIKIkNvcHlFbmxh",
            "cmdlUmVkdWNlVmFsaWRhdGlvbkVsZW1lbnQSUwoTZW5sYXJnZV9yZWR1Y2Vf",
            "dHlwZRgBIAEoDjI2LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQu",
            "Q29weUVubGFyZ2VSZWR1Y2VUeXBlEj8KBXJhdGlvGAIgASgLMjAuUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuQ29weVZhbHVlUmFuZ2USEwoL",
            "Zml0X3RvX3BhZ2UYAyABKAgSTQoQcGFwZXJfc2l6ZV9zY2FsZRgEIAEoDjIz",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVBhcGVyU2l6",
            "ZVNjYWxlQlYKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp",
            "cHRvci5iYXNlZnVuY0IiQ29weUVubGFyZ2VSZWR1Y2VWYWxpZGF0aW9uRWxl",
            "bWVudA=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__Descriptor = Descriptor.MessageTypes[0];
        // Names line up with the fields in declaration order: EnlargeReduceType first, then Ratio,
        // FitToPage and PaperSizeScale. Moving a name within this array points its accessor at a
        // different field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__Descriptor,
                new string[] { "EnlargeReduceType", "Ratio", "FitToPage", "PaperSizeScale", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading the three Descriptor properties here runs those classes' static constructors
      // first, so their file descriptors exist when this one is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.Descriptor,
            global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceTypeElement.Descriptor,
            global::Elravo.Common.Descriptor.Element.CopyPaperSizeScaleElement.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
