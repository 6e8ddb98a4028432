/*
 * Sets up the descriptor for the ExternalAppInfo message, whose four reflected properties include
 * ExternalAppSetting. Reading ExternalAppSetting.Descriptor in the static constructor runs that
 * class's static constructor first, so the imported descriptor is built before this one. The
 * assigner then caches the message descriptor and its accessor table, and assembles an extension
 * registry from both files.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region General Source
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ExternalAppInfo {
    #region Static variables
    /// <summary>
    /// Only the assigner callback fills this in, and the static constructor triggers that callback
    /// before any static member of this class can be read from outside.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExternalAppInfo, global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    #region Static fields
    private static pbd::FileDescriptor descriptor;
    #endregion
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ExternalAppInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChVFeHRlcm5hbEFwcEluZm8ucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkFwcGxpY2F0aW9uGhhFeHRlcm5hbEFwcFNldHRpbmcucHJvdG8iqwEK",
            "D0V4dGVybmFsQXBwSW5mbxJVChRleHRlcm5hbF9hcHBfc2V0dGluZxgBIAIo",
            "CzI3LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkFwcGxpY2F0aW9uLkV4dGVy",
            "bmFsQXBwU2V0dGluZxIYChBhcHBsaWNhdGlvbl9uYW1lGAIgAigJEhEKCWlz",
            "X2N1c3RvbRgDIAIoCBIUCgxjcmVhdGVkX2RhdGUYBCACKAlCRgozY29tLmJy",
            "b3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFwcGxpY2F0aW9u",
            "Qg9FeHRlcm5hbEFwcEluZm8="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__Descriptor = Descriptor.MessageTypes[0];
        // Four names, one per field in field order: for example, the field at index 2 is bound to
        // the IsCustom property. The field list in the descriptor bytes and this array must be
        // kept in step.
        internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExternalAppInfo, global::Elravo.Common.Descriptor.Application.ExternalAppInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_ExternalAppInfo__Descriptor,
                new string[] { "ExternalAppSetting", "ApplicationName", "IsCustom", "CreatedDate", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Adds the imported file's extensions to the same registry, so descriptor bytes reparsed
        // with it can resolve anything either file declares.
        global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // This list must name each imported file in the order the descriptor bytes record its
      // imports. The library compares them by position and rejects a mismatch.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
