/*
 * Builds, on first use, the descriptor for a side menu item-state message with two fields, exposed
 * as Name and IsConfigurable. It imports no other descriptor files, so its static constructor can
 * finish without running any other class's initializer. The side menu settings file relies on this
 * descriptor being built first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SideMenuSettingItemState {

    #region Extension registration
    /// <summary>
    /// The body is empty. The assigner below and the side menu settings file both call it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Filled by the assigner from the first top-level message type. It is null before that.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__Descriptor;
    /// <summary>
    /// Reflection accessors for the two fields, paired with the property names given in the
    /// assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState, global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.Builder> internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to any member of the class.
    /// </summary>
    static SideMenuSettingItemState() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5TaWRlTWVudVNldHRpbmdJdGVtU3RhdGUucHJvdG8SI1JvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkFwcGxpY2F0aW9uIkEKGFNpZGVNZW51U2V0dGluZ0l0",
            "ZW1TdGF0ZRIMCgRuYW1lGAEgAigJEhcKD2lzX2NvbmZpZ3VyYWJsZRgCIAIo",
            "CEJPCjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iu",
            "YXBwbGljYXRpb25CGFNpZGVNZW51U2V0dGluZ0l0ZW1TdGF0ZQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // This reads the descriptor stored on the line above, so the two lines cannot swap.
        internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__Descriptor = Descriptor.MessageTypes[0];
        // Position 0 is Name and position 1 is IsConfigurable. Reordering fields in the data
        // requires reordering these names.
        internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState, global::Elravo.Common.Descriptor.Application.SideMenuSettingItemState.Builder>(internal__static_Elravo_Common_Descriptor_Application_SideMenuSettingItemState__Descriptor,
                new string[] { "Name", "IsConfigurable", });
        // Only this file's empty registration runs, because there are no imports to add.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array matches a descriptor with no imports. Adding an import to the data would
      // also require listing it here.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
