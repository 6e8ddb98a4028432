/*
 * Builds the protobuf file descriptor for an outer message that holds two nested message types,
 * and caches one accessor table for each of the three. The static constructor decodes the embedded
 * descriptor bytes and has the library link them to five imported element descriptors. The
 * assigner callback then stores the root and walks from the outer message to its nested types by
 * index. The nested lookups read the outer descriptor, so it must be stored first. The
 * provider-param file lists this descriptor as a dependency, so its own setup runs this one first.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// Debuggers step over this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FaxTxParam {
    
    #region Extension registration
    /// <summary>
    /// Registers nothing, since this file declares no extensions; both this file's assigner and the
    /// provider-param file's assigner call it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Outer message descriptor, taken as the first top-level message.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor;
    /// <summary>
    /// Accessor table for the outer message's four fields.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__FieldAccessorTable;
    /// <summary>
    /// Nested type found at index 0 under the outer message.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__Descriptor;
    /// <summary>
    /// Accessor table for the seven fields of the first nested type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__FieldAccessorTable;
    /// <summary>
    /// Nested type found at index 1 under the outer message.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__Descriptor;
    /// <summary>
    /// Accessor table for the four fields of the second nested type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor first, so it never returns the unset field.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pb::Descriptors.FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, on first use; the five imported descriptors are built before this one because
    /// their Descriptor properties are read below.
    /// </summary>
    static FaxTxParam() {
      // Serialized descriptor as Base64; its imports must match the dependency array passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChBGYXhUeFBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24uRGVzY3JpcHRvci5C" +
          "YXNlRnVuYxogRmF4VHhEaWFsUHJlZml4TW9kZUVsZW1lbnQucHJvdG8aGURv" +
          "Y3VtZW50U2l6ZUVsZW1lbnQucHJvdG8aHUZheFR4UGFnZVNjYWxpbmdFbGVt" +
          "ZW50LnByb3RvGhxGYXhUeFJlc29sdXRpb25FbGVtZW50LnByb3RvGiJGYXhU" +
          "eEJpbmFyaXplZFBhdHRlcm5FbGVtZW50LnByb3RvIsAGCgpGYXhUeFBhcmFt" +
          "EhEKCWFkZHJlc3NlcxgBIAMoCRJOChBkaWFsX3ByZWZpeF9tb2RlGAIgAigO" +
          "MjQuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5GYXhUeERpYWxQ" +
          "cmVmaXhNb2RlEhUKDXNvdXJjZV9pbWFnZXMYAyADKAkSUQoLaW1hZ2VfcGFy" +
          "YW0YBCACKAsyPC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5G" +
          "YXhUeFBhcmFtLkZheFR4SW1hZ2VQYXJhbRrfAwoPRmF4VHhJbWFnZVBhcmFt" +
          "EhEKCWNhY2hlX2RpchgBIAIoCRJRCgtoZWFkZXJfaW5mbxgCIAEoCzI8LlJv" +
          "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkZheFR4UGFyYW0uRmF4" +
          "VHhIZWFkZXJJbmZvEkwKDWRvY3VtZW50X3NpemUYAyABKA4yLS5Sb2RlbS5D" +
          "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LkRvY3VtZW50U2l6ZToGSVNPX0E0" +
          "ElQKDHBhZ2Vfc2NhbGluZxgEIAEoDjIxLlJvZGVtLkNvbW1vbi5EZXNjcmlw" +
          "dG9yLkVsZW1lbnQuRmF4VHhQYWdlU2NhbGluZzoLRklUX1RPX1BBR0USSgoK" +
          "cmVzb2x1dGlvbhgFIAEoDjIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs" +
          "ZW1lbnQuRmF4VHhSZXNvbHV0aW9uOgRGSU5FEhkKDGJ3X3RocmVzaG9sZBgG" +
          "IAEoBToDMTYwElsKEWJpbmFyaXplZF9wYXR0ZXJuGAcgASgOMjYuUm9kZW0u" +
          "Q29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5GYXhUeEJpbmFyaXplZFBhdHRl" +
          "cm46CEhBTEZUT05FGoIBCg9GYXhUeEhlYWRlckluZm8SKAoScGFnZV9udW1i" +
          "ZXJfZm9ybWF0GAEgASgJOgxQQUdFIF9uXy9fTl8SGAoQZGF0ZV90aW1lX2Zv" +
          "cm1hdBgCIAIoCRIWCg5zZW5kZXJfYWRkcmVzcxgDIAIoCRITCgtzZW5kZXJf" +
          "bmFtZRgEIAIoCUI+CjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRl" +
          "c2NyaXB0b3IuYmFzZWZ1bmNCCkZheFR4UGFyYW0=");
      // Invoked by the library after the build; the registry it returns is used to resolve
      // extensions referenced in options.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // Set first, because the next line reads it back through Descriptor.
        descriptor = root;
        // Index 0 relies on the message order in the descriptor data.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor = Descriptor.MessageTypes[0];
        // Four names paired by position with the outer fields; the trailing comma adds no extra
        // element.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor,
                new string[] { "Addresses", "DialPrefixMode", "SourceImages", "ImageParam", });
        // Reads from the outer descriptor, so it must run after that descriptor is stored.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor.NestedTypes[0];
        // Seven names in field order; for example, BwThreshold is sixth and is bound to the sixth
        // field, so reordering the entries would attach properties to the wrong fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxImageParam__Descriptor,
                new string[] { "CacheDir", "HeaderInfo", "DocumentSize", "PageScaling", "Resolution", "BwThreshold", "BinarizedPattern", });
        // Index 1 selects the second nested type; swapping it with index 0 would pair these four
        // names with the other type's fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam__Descriptor.NestedTypes[1];
        // Four names, paired by position with the fields of the second nested type.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo, global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxParam_FaxTxHeaderInfo__Descriptor,
                new string[] { "PageNumberFormat", "DateTimeFormat", "SenderAddress", "SenderName", });
        // A fresh registry filled by this file and each of its five imports.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxPageScalingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxResolutionElement.RegisterAllExtensions(registry);
        // Of the four files here, only this one imports the binarized-pattern element.
        global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPatternElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Checked against the descriptor's imports by position, so these five must stay in import
      // order or the build throws.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixModeElement.Descriptor, global::Elravo.Common.Descriptor.Element.DocumentSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxPageScalingElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxResolutionElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxBinarizedPatternElement.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
