/*
 * Builds, on first use, the descriptor for a container message whose three fields are exposed as
 * FileTypeOption, CustomApps and CurrentApp, linked to the two files it imports. Control runs from
 * the static constructor, through the library's build call, into the assigner, which fills the two
 * static fields in order. The resulting accessor table is what the message class uses for
 * reflection access by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanToAppInfoContainer {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is added. It is called the same way as the imports' methods.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Holds the first top-level message type. It stays null until the assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer, global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer.Builder> internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Both import descriptors are read while the argument array is built, which runs their static
    /// constructors before this file is linked.
    /// </summary>
    static ScanToAppInfoContainer() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxTY2FuVG9BcHBJbmZvQ29udGFpbmVyLnByb3RvEiNSb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5BcHBsaWNhdGlvbhoVRmlsZVR5cGVFbGVtZW50LnByb3Rv",
            "GhVFeHRlcm5hbEFwcEluZm8ucHJvdG8i8wEKFlNjYW5Ub0FwcEluZm9Db250",
            "YWluZXISQwoQZmlsZV90eXBlX29wdGlvbhgBIAIoDjIpLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuRmlsZVR5cGUSSQoLY3VzdG9tX2FwcHMY",
            "AiADKAsyNC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5F",
            "eHRlcm5hbEFwcEluZm8SSQoLY3VycmVudF9hcHAYAyABKAsyNC5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5FeHRlcm5hbEFwcEluZm9C",
            "TQozY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFw",
            "cGxpY2F0aW9uQhZTY2FuVG9BcHBJbmZvQ29udGFpbmVy"));
      // The library calls this after building the file. Storing the root must come before the
      // MessageTypes lookup, which reads it through Descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__Descriptor = Descriptor.MessageTypes[0];
        // The three names pair with fields by position: 0 is FileTypeOption, 1 is CustomApps and 2
        // is CurrentApp.
        internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer, global::Elravo.Common.Descriptor.Application.ScanToAppInfoContainer.Builder>(internal__static_Elravo_Common_Descriptor_Application_ScanToAppInfoContainer__Descriptor,
                new string[] { "FileTypeOption", "CustomApps", "CurrentApp", });
        // The registry gathers extensions from this file and both imports for the library to apply
        // to options.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo.RegisterAllExtensions(registry);
        return registry;
      };
      // Two dependency descriptors, in the same order as the imports recorded in the data.
      // Swapping the entries breaks the match, and building fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor,
          global::Elravo.Common.Descriptor.Application.Proto.ExternalAppInfo.Descriptor,
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
