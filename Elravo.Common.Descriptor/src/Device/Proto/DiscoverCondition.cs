/*
 * Builds the protocol buffer file descriptor for the DiscoverCondition message on first use of
 * this class. The static constructor decodes embedded descriptor bytes and builds them against the
 * ConnectionTypeElement descriptor from the Element namespace. In the assigner it stores the root,
 * the file's first message descriptor and an accessor table for that message's four properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DiscoverCondition {
      /// <summary>
      /// Null until the assigner runs; afterwards it holds the first message type of the built
      /// file.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__Descriptor;
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DiscoverCondition, global::Elravo.Common.Descriptor.Device.DiscoverCondition.Builder> internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__FieldAccessorTable;
  
    #region Extensions
    /// <summary>
    /// Empty, so it registers nothing; the assigner still calls it first.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor
    static DiscoverCondition() {
      // The pieces are decoded as one concatenated string, and any malformed character throws
      // inside the static constructor, which leaves the class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdEaXNjb3ZlckNvbmRpdGlvbi5wcm90bxIeUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRGV2aWNlGhtDb25uZWN0aW9uVHlwZUVsZW1lbnQucHJvdG8ivQEK",
            "EURpc2NvdmVyQ29uZGl0aW9uEkIKCWludGVyZmFjZRgBIAMoDjIvLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29ubmVjdGlvblR5cGUSGAoQ",
            "c2VhcmNoX2FkZHJlc3NlcxgCIAMoCRIhChNpY29uX3NlYXJjaF90aW1lb3V0",
            "GAMgASgFOgQ1MDAwEicKGGVuYWJsZV9mZXRjaF9kZXZpY2VfaWNvbhgEIAEo",
            "CDoFZmFsc2VCQwouY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNj",
            "cmlwdG9yLkRldmljZUIRRGlzY292ZXJDb25kaXRpb24="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__Descriptor = Descriptor.MessageTypes[0];
        // Four names, matched to the message's fields by position, so their order must follow the
        // field order.
        internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DiscoverCondition, global::Elravo.Common.Descriptor.Device.DiscoverCondition.Builder>(internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__Descriptor,
                new string[] { "Interface", "SearchAddresses", "IconSearchTimeout", "EnableFetchDeviceIcon", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The extensions come from ConnectionTypeElement, the single dependency passed below.
        global::Elravo.Common.Descriptor.Element.ConnectionTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array has one entry, and reading its Descriptor property builds that file
      // first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.ConnectionTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
