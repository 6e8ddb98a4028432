/*
 * Builds the protobuf file descriptor that describes one message type and caches the reflection
 * data that message and its Builder need. The static constructor decodes the embedded descriptor
 * bytes. It then asks the library to link them against six imported element descriptors. The
 * library calls back into the assigner, which stores the root descriptor, picks out the message
 * and builds its field accessor table. Any first touch of a static member, including Descriptor,
 * runs this setup, and the internal fields stay null until it has finished.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// DebuggerNonUserCode makes debuggers step over this class instead of stopping in it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FaxTxCapability {
    
    #region Extension registration
    /// <summary>
    /// Adds nothing, since this descriptor declares no extensions of its own; the assigner still
    /// calls it next to the imported files' versions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor of the first top-level message in this file, assigned inside the assigner.
    /// </summary>
    internal static pb::Descriptors.MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__Descriptor;
    /// <summary>
    /// Binds the message's twelve fields to properties on the message type and its Builder; stays
    /// null until the static constructor has run the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability, global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Any read of this property first runs the static constructor, so callers get the built
    /// descriptor and never the unset field.
    /// </summary>
    public static pb::Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pb::Descriptors.FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, on first use of the class; the imported descriptors are built before this one,
    /// because reading their Descriptor properties runs their own static constructors.
    /// </summary>
    static FaxTxCapability() {
      // Serialized descriptor kept as Base64 text; its import list fixes which descriptors must be
      // passed below, and in what order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChVGYXhUeENhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlw" +
          "dG9yLkJhc2VGdW5jGhlEb2N1bWVudFNpemVFbGVtZW50LnByb3RvGhxGYXhU" +
          "eFJlc29sdXRpb25FbGVtZW50LnByb3RvGh1GYXhUeFBhZ2VTY2FsaW5nRWxl" +
          "bWVudC5wcm90bxoVRmlsZVR5cGVFbGVtZW50LnByb3RvGiBGYXhUeERpYWxQ" +
          "cmVmaXhNb2RlRWxlbWVudC5wcm90bxolRGV2aWNlQXV0b0RpYWxQcmVmaXhN" +
          "b2RlRWxlbWVudC5wcm90byKuBQoPRmF4VHhDYXBhYmlsaXR5EkUKDmRvY3Vt" +
          "ZW50X3NpemVzGAEgAygOMi0uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl" +
          "bWVudC5Eb2N1bWVudFNpemUSRQoLcmVzb2x1dGlvbnMYAiADKA4yMC5Sb2Rl" +
          "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkZheFR4UmVzb2x1dGlvbhJI" +
          "Cg1zY2FsaW5nX3R5cGVzGAMgAygOMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0" +
          "b3IuRWxlbWVudC5GYXhUeFBhZ2VTY2FsaW5nEkoKF2ZheF9zZW5kYWJsZV9m" +
          "aWxlX3R5cGVzGAQgAygOMikuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl" +
          "bWVudC5GaWxlVHlwZRJPChFkaWFsX3ByZWZpeF9tb2RlcxgFIAMoDjI0LlJv" +
          "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRmF4VHhEaWFsUHJlZml4" +
          "TW9kZRJoChxkZXZpY2VfYXV0b19kaWFsX3ByZWZpeF9tb2RlGAYgASgOMjku" +
          "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5EZXZpY2VBdXRvRGlh" +
          "bFByZWZpeE1vZGU6B1VOS05PV04SJgoeZGV2aWNlX2F1dG9fZGlhbF9wcmVm" +
          "aXhfbnVtYmVyGAcgASgJEh8KE21heF9hZGRyZXNzZXNfY291bnQYCiACKAU6" +
          "AjEwEh4KEm1heF9hZGRyZXNzX2xlbmd0aBgLIAIoBToCNDASGwoTZGV2aWNl" +
          "X3BhdXNlX3N5bWJvbBgMIAEoCRIbChNkZXZpY2VfZmxhc2hfc3ltYm9sGA0g" +
          "ASgJEhkKEXNlcmlhbGl6YWJsZV9kYXRhGA4gASgJQkQKMGNvbS5icm90aGVy" +
          "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNlZnVuY0IQRmF4VHhD" +
          "YXBhYmlsaXRpeQ==");
      // The library calls this once the descriptor is built, and uses the returned registry to
      // resolve extensions that appear in the descriptor's options.
      pb::Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(pb::Descriptors.FileDescriptor root) {
        // Must come first, because the next line reads the value back through the Descriptor
        // property.
        descriptor = root;
        // Index 0 depends on the message's position in the descriptor data.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__Descriptor = Descriptor.MessageTypes[0];
        // Names are paired with the descriptor's fields by position, so the twelve entries must
        // stay in field order; for example, the fourth name, FaxSendableFileTypes, is bound to the
        // fourth field and used to look up the matching members on the message and Builder.
        internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability, global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__Descriptor,
                new string[] { "DocumentSizes", "Resolutions", "ScalingTypes", "FaxSendableFileTypes", "DialPrefixModes", "DeviceAutoDialPrefixMode", "DeviceAutoDialPrefixNumber", "MaxAddressesCount", "MaxAddressLength", "DevicePauseSymbol", "DeviceFlashSymbol", "SerializableData" });
        // A fresh registry, filled by this file and each of its six imports.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxPageScalingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixModeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The library checks this array against the descriptor's imports position by position, so
      // its order must match the order of the imports; a mismatch makes the build throw.
      pb::Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pb::Descriptors.FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.DocumentSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxResolutionElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxPageScalingElement.Descriptor, global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixModeElement.Descriptor, global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixModeElement.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
