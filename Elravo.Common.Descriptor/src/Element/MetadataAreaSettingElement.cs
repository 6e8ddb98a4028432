/*
 * Builds the reflection descriptor for the MetadataAreaSetting message once, on first use of the
 * class, from embedded serialized bytes linked to the MetadataBarcodeTypeElement and
 * MetadataAreaTypeElement descriptors. A callback stores the resulting file descriptor, takes its
 * first message type and builds a field accessor table for nine named properties. It then returns
 * an extension registry filled by this class and both dependencies.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages

  #endregion

  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class MetadataAreaSettingElement {
    #region Static variables
    /// <summary>
    /// Set inside the assigner callback from the built file descriptor; it is not assigned anywhere
    /// else in this class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__Descriptor;
    /// <summary>
    /// Maps the property names listed in the assigner to accessors on MetadataAreaSetting and its
    /// Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder> internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Declares no extensions, so calling it leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor first, so the backing field is set by the time it
    /// returns.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Static constructor
    static MetadataAreaSettingElement() {
      // The serialized descriptor is stored as Base64 split over several literals, joined before
      // decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBNZXRhZGF0YUFyZWFTZXR0aW5nRWxlbWVudC5wcm90bxIfUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudBogTWV0YWRhdGFCYXJjb2RlVHlwZUVs",
            "ZW1lbnQucHJvdG8aHU1ldGFkYXRhQXJlYVR5cGVFbGVtZW50LnByb3RvIpQC",
            "ChNNZXRhZGF0YUFyZWFTZXR0aW5nEgwKBGd1aWQYASABKAkSFAoMY3VycmVu",
            "dF9uYW1lGAIgASgJEkQKCWFyZWFfdHlwZRgDIAEoDjIxLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuTWV0YWRhdGFBcmVhVHlwZRJKCgxiYXJj",
            "b2RlX3R5cGUYBCABKA4yNC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt",
            "ZW50Lk1ldGFkYXRhQmFyY29kZVR5cGUSDQoFdmFsdWUYBSABKAkSCwoDdG9w",
            "GAYgASgFEgwKBGxlZnQYByABKAUSDgoGaGVpZ2h0GAggASgFEg0KBXdpZHRo",
            "GAkgASgFQkYKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp",
            "cHRvci5lbGVtZW50QhNNZXRhZGF0YUFyZWFTZXR0aW5n"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 selects the first message type declared in the decoded file descriptor.
        internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder>(internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__Descriptor,
                new string[] { "Guid", "CurrentName", "AreaType", "BarcodeType", "Value", "Top", "Left", "Height", "Width", });
        // A fresh registry receives this class's extensions and those of both dependency classes.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.MetadataBarcodeTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.MetadataAreaTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor, so
      // both are built before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.MetadataBarcodeTypeElement.Descriptor,
        global::Elravo.Common.Descriptor.Element.MetadataAreaTypeElement.Descriptor,
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
