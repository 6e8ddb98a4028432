/*
 * Builds, on first use, the descriptor for a side menu settings message with one field, exposed as
 * Items, which depends on the item-state file shown below. Reading
 * SideMenuSettingItemState.Descriptor in the static constructor builds that file first, since it
 * has no imports of its own. The assigner then stores the root, picks the first message type and
 * builds the accessor table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SideMenuSetting {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is registered here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// First top-level message of the file. It is null until the assigner has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SideMenuSetting, global::Elravo.Common.Descriptor.Application.SideMenuSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any member is used. The dependency array below triggers the item-state
    /// class's initialization, and the library links this file to it.
    /// </summary>
    static SideMenuSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVTaWRlTWVudVNldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkFwcGxpY2F0aW9uGh5TaWRlTWVudVNldHRpbmdJdGVtU3RhdGUucHJv",
            "dG8iXwoPU2lkZU1lbnVTZXR0aW5nEkwKBWl0ZW1zGAEgAygLMj0uUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuQXBwbGljYXRpb24uU2lkZU1lbnVTZXR0aW5n",
            "SXRlbVN0YXRlQkYKM2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVz",
            "Y3JpcHRvci5hcHBsaWNhdGlvbkIPU2lkZU1lbnVTZXR0aW5n"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is valid because the file declares its message first at top level.
        internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__Descriptor = Descriptor.MessageTypes[0];
        // The single name must match the single field by position.
        internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SideMenuSetting, global::Elravo.Common.Descriptor.Application.SideMenuSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_SideMenuSetting__Descriptor,
                new string[] { "Items", });
        // Adds this file's extensions and the item-state file's extensions, in that order, to a
        // fresh registry.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState.RegisterAllExtensions(registry);
        return registry;
      };
      // One import, which must match the dependency recorded in the serialized data.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Application.Proto.SideMenuSettingItemState.Descriptor,
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
