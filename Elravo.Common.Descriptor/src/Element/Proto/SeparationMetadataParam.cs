/*
 * Builds the protobuf file descriptor for the SeparationMetadataParam message once, when the class
 * is first used. The static constructor decodes the embedded Base64 bytes and builds them with no
 * dependency descriptors. InternalBuildGeneratedFileFrom then calls the assigner with the built
 * root. The assigner stores that root, takes its first message type and builds the reflection
 * accessor table.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Elravo.Common.Descriptor.Element.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SeparationMetadataParam {
    #region Static variables
    /// <summary>
    /// Stays null until the assigner callback inside the static constructor sets it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.SeparationMetadataParam, global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder> internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers get the built descriptor
    /// rather than the null default.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static SeparationMetadataParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TZXBhcmF0aW9uTWV0YWRhdGFQYXJhbS5wcm90bxIfUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudCLXAQoXU2VwYXJhdGlvbk1ldGFkYXRhUGFy",
            "YW0SEwoLc2VsZWN0ZWRfaWQYASABKAkSSAoMY29tcGFyZV90eXBlGAIgASgO",
            "MjIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TdHJpbmdDb21w",
            "YXJlVHlwZRIVCg1jb21wYXJlX3ZhbHVlGAMgASgJEiQKHHNob3VsZF9yZW1v",
            "dmVfc2VwYXJhdG9yX3BhZ2UYBCABKAgSIAoYc2hvdWxkX3VzZV9jb21wYXJl",
            "X3ZhbHVlGAUgASgIKjYKEVN0cmluZ0NvbXBhcmVUeXBlEg4KCkZVTExfTUFU",
            "Q0gQARIRCg1QQVJUSUFMX01BVENIEAJCSgovY29tLmJyb3RoZXIucG5zLnJv",
            "ZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCF1NlcGFyYXRpb25NZXRh",
            "ZGF0YVBhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Only the first message type is used, and the accessor table below is tied to it.
        internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__Descriptor = Descriptor.MessageTypes[0];
        // Each name is paired by position with a field of the message, so this order must follow
        // the field order in the descriptor data.
        internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.SeparationMetadataParam, global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Builder>(internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__Descriptor,
                new string[] { "SelectedId", "CompareType", "CompareValue", "ShouldRemoveSeparatorPage", "ShouldUseCompareValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so this descriptor is built on its own.
      // SeparationSetting passes this class's Descriptor as one of its dependencies.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    /// <summary>
    /// The body is empty, so a registry passed here gains nothing. SeparationSetting still calls it
    /// while filling its own registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    
  }
}

#endregion
