#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PushScanSettingInfo {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is added to the registry. The assigner and dependent files
    /// still call it in the same way as each dependency's method.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor of the outer message, taken from the file's first top-level message type. It
    /// stays null until the assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__Descriptor;
    /// <summary>
    /// Links each field of the outer message to reflection accessors on the message and its
    /// builder, using the property names given in the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the nested per-key message. It is read from the outer message's nested types,
    /// not from the file's top-level list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__Descriptor;
    /// <summary>
    /// Accessor table for the nested message, built the same way from six property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.Builder> internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the value stored by the assigner. Reading this property runs the static constructor
    /// first, so outside callers get a built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only inside the assigner callback.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of any member. Building the dependency array reads each
    /// import's Descriptor property, which runs those classes' static constructors, so their
    /// descriptors exist before this file is linked to them.
    /// </summary>
    static PushScanSettingInfo() {
      // The Base64 pieces are joined and decoded into the serialized descriptor bytes that
      // InternalBuildGeneratedFileFrom parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlQdXNoU2NhblNldHRpbmdJbmZvLnByb3RvEiNSb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5BcHBsaWNhdGlvbhoPU2NhblBhcmFtLnByb3RvGhdGaWxlQWN0",
            "aW9uU2V0dGluZy5wcm90bxoeUHJlc2V0U2V0dGluZ1R5cGVFbGVtZW50LnBy",
            "b3RvIrMFChNQdXNoU2NhblNldHRpbmdJbmZvEhgKEGlzX3NldF9wdXNoX3Nj",
            "YW4YASACKAgSYgoRc2Nhbl9rZXlfc2V0dGluZ3MYAiADKAsyRy5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5QdXNoU2NhblNldHRpbmdJ",
            "bmZvLlNjYW5LZXlTZXR0aW5nGuUDCg5TY2FuS2V5U2V0dGluZxJbCg1zY2Fu",
            "X2tleV90eXBlGAEgAigOMkQuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQXBw",
            "bGljYXRpb24uUHVzaFNjYW5TZXR0aW5nSW5mby5TY2FuS2V5VHlwZRI/Cgpz",
            "Y2FuX3BhcmFtGAIgAigLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFz",
            "ZUZ1bmMuU2NhblBhcmFtElMKE2ZpbGVfYWN0aW9uX3NldHRpbmcYAyACKAsy",
            "Ni5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5GaWxlQWN0",
            "aW9uU2V0dGluZxJPChNjdXJyZW50X3ByZXNldF90eXBlGAQgASgOMjIuUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmVzZXRTZXR0aW5nVHlw",
            "ZRJFChBwaG90b19zY2FuX3BhcmFtGAUgASgLMisuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMuU2NhblBhcmFtEkgKE2RvY3VtZW50X3NjYW5f",
            "cGFyYW0YBiABKAsyKy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVu",
            "Yy5TY2FuUGFyYW0iNgoLU2NhbktleVR5cGUSCAoERklMRRAAEgkKBUVNQUlM",
            "EAESBwoDT0NSEAISCQoFSU1BR0UQA0JKCjNjb20uYnJvdGhlci5wbnMucm9k",
            "ZW0uY29tbW9uLmRlc2NyaXB0b3IuYXBwbGljYXRpb25CE1B1c2hTY2FuU2V0",
            "dGluZ0luZm8="));
      // The library invokes this callback after it has built and linked the file descriptor. Its
      // steps must stay in this order because each one reads what the step before it set.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first, because the next line reads the Descriptor property, which returns
        // this field.
        descriptor = root;
        // Index 0 selects the first message declared at top level in the descriptor data.
        internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__Descriptor = Descriptor.MessageTypes[0];
        // Property names pair with the message's fields by position, first name to first field.
        // Adding, removing or reordering a field in the descriptor needs the same change here.
        internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__Descriptor,
                new string[] { "IsSetPushScan", "ScanKeySettings", });
        // NestedTypes[0] is looked up on the outer descriptor assigned two lines above, so this
        // line has to follow it.
        internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__Descriptor = internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo__Descriptor.NestedTypes[0];
        // The six names follow the nested message's fields in declaration order: position 0 is
        // ScanKeyType and position 5 is DocumentScanParam.
        internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting, global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeySetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_PushScanSettingInfo_ScanKeySetting__Descriptor,
                new string[] { "ScanKeyType", "ScanParam", "FileActionSetting", "CurrentPresetType", "PhotoScanParam", "DocumentScanParam", });
        // The returned registry lets the library reinterpret descriptor options using extensions
        // from this file and its three imports. Each RegisterAllExtensions call adds one file's
        // extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The array must list the same files, in the same order, as the imports recorded in the
      // serialized data, or building the descriptor fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanParam.Descriptor,
          global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.Descriptor,
          global::Elravo.Common.Descriptor.Element.PresetSettingTypeElement.Descriptor,
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
