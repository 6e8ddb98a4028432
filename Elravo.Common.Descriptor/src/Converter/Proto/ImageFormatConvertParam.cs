/*
 * Holds the protocol buffers file descriptor that describes the ImageFormatConvertParam message,
 * and builds it once, in the static constructor. The build uses the serialized descriptor bytes
 * and the descriptors of seven dependency files. The library then hands the built root to the
 * assigner delegate. The delegate stores the root, takes the file's first message type, and builds
 * a field accessor table that links the descriptor's fields to properties of the message class and
 * its Builder. C# runs the static constructor before any static member is touched, so Descriptor
 * and the internal statics are filled in before anything can read them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element.Proto;
namespace Elravo.Common.Descriptor.Converter.Proto {
  #region Messages
  /// <summary>
  /// The debugger treats this type as non-user code, so stepping passes over its members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ImageFormatConvertParam {
    #region Static variables
    /// <summary>
    /// This is set inside the assigner to MessageTypes[0], so it relies on ImageFormatConvertParam
    /// being the first message declared in the serialized descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__Descriptor;
    /// <summary>
    /// The table links each field of the message descriptor to a property of the message and
    /// Builder types. The link is made by position, using the name array passed in the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam, global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.Builder> internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root descriptor stored by the assigner, so callers get the built file and all of
    /// its resolved dependencies.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static ImageFormatConvertParam() {
      // The Base64 pieces are joined and decoded into the serialized descriptor bytes that the
      // build call parses. A change to any piece changes the whole descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Ch1JbWFnZUZvcm1hdENvbnZlcnRQYXJhbS5wcm90bxIhUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQ29udmVydGVyGhVGaWxlVHlwZUVsZW1lbnQucHJvdG8a",
            "GUZpbGVOYW1lUnVsZUVsZW1lbnQucHJvdG8aD0NTREtQYXJhbS5wcm90bxoa",
            "SW5wdXRGaWxlSW5mb0VsZW1lbnQucHJvdG8aIFRpZmZDb21wcmVzc2lvblR5",
            "cGVFbGVtZW50LnByb3RvGhdTZXBhcmF0aW9uU2V0dGluZy5wcm90bxoPU2Nh",
            "blBhcmFtLnByb3RvIv8IChdJbWFnZUZvcm1hdENvbnZlcnRQYXJhbRJDCgtp",
            "bnB1dF9maWxlcxgBIAMoCzIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLmVs",
            "ZW1lbnQuSW5wdXRGaWxlSW5mbxIYChBvdXRwdXRfZGlyZWN0b3J5GAIgAigJ",
            "EkMKEG91dHB1dF9maWxlX3R5cGUYAyACKA4yKS5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5FbGVtZW50LkZpbGVUeXBlEkwKFW91dHB1dF9maWxlX25hbWVf",
            "cnVsZRgEIAEoCzItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQu",
            "RmlsZU5hbWVSdWxlEhwKFGF1dG9fY3JlYXRlX2RpcmVjdHJ5GAUgASgIEhAK",
            "CHBhc3N3b3JkGAYgASgJEhwKEWNvbXByZXNzaW9uX2xldmVsGAcgASgFOgEw",
            "EiIKDnBhZ2VzX3Blcl9maWxlGAggASgFOgoyMTQ3NDgzNjQ3EkQKDmNzZGtf",
            "cGFyYW1ldGVyGAkgASgLMiwuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQ29u",
            "dmVydGVyLkNTREtQYXJhbRIwCiF1c2VfaGlnaF9jb21wcmVzc2lvbl9tb2Rl",
            "X2Zvcl9wZGYYCiABKAg6BWZhbHNlElgKFXRpZmZfY29tcHJlc3Npb25fdHlw",
            "ZRgLIAEoDjI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuVGlm",
            "ZkNvbXByZXNzaW9uVHlwZToDTFpXEjIKI2NvdW50X2JsYW5rX3BhZ2VfZm9y",
            "X3BhZ2VzX3Blcl9maWxlGAwgASgIOgVmYWxzZRIzCiRjcmVhdGVfYmFyY29k",
            "ZV91dGlsaXR5X3N1cHBvcnRlZF9wZGYYDSABKAg6BWZhbHNlEhsKE2JhcmNv",
            "ZGVfdXRpbGl0eV9rZXkYDiABKAkSFAoMc2Nhbm5lZF9kYXRlGA8gASgJEiUK",
            "GnNjYW5fdG90YWxfY291bnRfZm9yX21hY3JvGBAgASgDOgEwEi4KH3Nob3Vs",
            "ZF9jb252ZXJ0X3BkZl9zZXF1ZW50aWFsbHkYESABKAg6BWZhbHNlEi4KH3No",
            "b3VsZF91c2luZ19zZXBhcmF0aW9uX3NldHRpbmcYEiABKAg6BWZhbHNlEk4K",
            "EnNlcGFyYXRpb25fc2V0dGluZxgTIAEoCzIyLlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkVsZW1lbnQuU2VwYXJhdGlvblNldHRpbmcSHwoQc2hvdWxkX292",
            "ZXJ3cml0ZRgUIAEoCDoFZmFsc2USJgoXc2hvdWxkX2NyZWF0ZV9wcmVmb2xk",
            "ZXIYFSABKAg6BWZhbHNlEhgKCWlzX2R1cGxleBgWIAEoCDoFZmFsc2USFwoP",
            "c2F2ZWRfZmlsZV9saXN0GBcgAygJEj8KCnNjYW5fcGFyYW0YGCABKAsyKy5S",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5TY2FuUGFyYW1CSQox",
            "Y29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmNvbnZl",
            "cnRlckIUSW1hZ2VGb3JtYXRDb252ZXJ0ZXI="));
      // The library calls this once, with the built root. It returns the registry used for
      // extensions.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // This reads the Descriptor property, which depends on the assignment just above it. If
        // the two lines are swapped, Descriptor is still null here.
        internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__Descriptor = Descriptor.MessageTypes[0];
        // The 24 names are matched in order to the message's fields and looked up as property
        // names. Each entry, including the spelling "AutoCreateDirectry", must match a property
        // exactly, and the order must follow the field order.
        internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam, global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.Builder>(internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__Descriptor,
                new string[] { "InputFiles", "OutputDirectory", "OutputFileType", "OutputFileNameRule", "AutoCreateDirectry", "Password", "CompressionLevel", "PagesPerFile", "CsdkParameter", "UseHighCompressionModeForPdf", "TiffCompressionType", "CountBlankPageForPagesPerFile", "CreateBarcodeUtilitySupportedPdf", "BarcodeUtilityKey", "ScannedDate", "ScanTotalCountForMacro", "ShouldConvertPdfSequentially", "ShouldUsingSeparationSetting", "SeparationSetting", "ShouldOverwrite", "ShouldCreatePrefolder", "IsDuplex", "SavedFileList", "ScanParam" });
        // Registers this file's extensions first and then those of each dependency, so extensions
        // from any of them are recognised during parsing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        CSDKParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.element.InputFileInfoElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.RegisterAllExtensions(registry);
        return registry;
      };
      // Field types such as FileType, InputFileInfo and ScanParam are resolved against these
      // dependency descriptors. Reading each Descriptor property here also runs that dependency's
      // own static setup first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] { global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, CSDKParam.Descriptor, global::Elravo.Common.Descriptor.element.InputFileInfoElement.Descriptor, global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.Descriptor, global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor, },
          assigner);
    }
    #endregion

    /// <summary>
    /// The body is empty because this file declares no extensions. The call from the assigner
    /// therefore adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
}

#endregion Designer generated code
