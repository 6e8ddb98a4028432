/*
 * Builds the protobuf file descriptor for the SeparationSetting message once, when the class is
 * first used, and exposes it through Descriptor. The static constructor decodes the embedded
 * Base64 bytes and builds them against two dependency descriptors, from SeparationMetadataParam
 * and FileSaveSplit. The assigner callback then stores the root and picks its first message type.
 * It also builds a four-name accessor table and returns a registry filled by this file's
 * RegisterAllExtensions and both dependencies' RegisterAllExtensions methods.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Elravo.Common.Descriptor.Element.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SeparationSetting {
    #region Static variables
    /// <summary>
    /// Set by the assigner callback, so the message descriptor and accessor table are usable only
    /// after the static constructor finishes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.SeparationSetting, global::Elravo.Common.Descriptor.Element.SeparationSetting.Builder> internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Accessing this runs the static constructor first, which in turn makes
    /// SeparationMetadataParam build its own descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static SeparationSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdTZXBhcmF0aW9uU2V0dGluZy5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRWxlbWVudBodU2VwYXJhdGlvbk1ldGFkYXRhUGFyYW0ucHJvdG8a",
            "E0ZpbGVTYXZlU3BsaXQucHJvdG8izQIKEVNlcGFyYXRpb25TZXR0aW5nEj0K",
            "BHR5cGUYASABKA4yLy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50",
            "LlNlcGFyYXRpb25UeXBlElEKGXBhZ2VfbnVtYmVyX3NwbGl0X3NldHRpbmcY",
            "AiABKAsyLi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkZpbGVT",
            "YXZlU3BsaXQSUwoRem9uYWxfb2NyX3NldHRpbmcYAyABKAsyOC5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNlcGFyYXRpb25NZXRhZGF0YVBh",
            "cmFtElEKD2JhcmNvZGVfc2V0dGluZxgEIAEoCzI4LlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQuU2VwYXJhdGlvbk1ldGFkYXRhUGFyYW0qYgoO",
            "U2VwYXJhdGlvblR5cGUSBwoDT0ZGEAASDgoKQkxBTktfUEFHRRABEg8KC1BB",
            "R0VfTlVNQkVSEAISEwoPU1BMSVRfWk9OQUxfT0NSEAMSEQoNU1BMSVRfQkFS",
            "Q09ERRAEQkQKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp",
            "cHRvci5lbGVtZW50QhFTZXBhcmF0aW9uU2V0dGluZw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__Descriptor = Descriptor.MessageTypes[0];
        // Each name is paired by position with a field of the message, so reordering this array
        // would pair property accessors with the wrong fields.
        internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.SeparationSetting, global::Elravo.Common.Descriptor.Element.SeparationSetting.Builder>(internal__static_Elravo_Common_Descriptor_Element_SeparationSetting__Descriptor,
                new string[] { "Type", "PageNumberSplitSetting", "ZonalOcrSetting", "BarcodeSetting", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Dependency extensions go into the same registry. SeparationMetadataParam's method has an
        // empty body, so this call adds nothing.
        global::Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading SeparationMetadataParam.Descriptor in the array below runs that class's static
      // constructor if it has not yet run. Its descriptor is therefore built before this file's
      // descriptor refers to it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.Descriptor, 
          }, assigner);
    }
    /// <summary>
    /// The body is empty, like SeparationMetadataParam's, so this file adds no extensions of its
    /// own.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    
  }
}

#endregion
