/*
 * Produces the file descriptor for the ExternalAppSetting message, which ExternalAppInfo.cs and
 * FileActionParam.cs import through this class's Descriptor property. It depends on no other
 * descriptor, so its static constructor finishes without first running any other class's
 * initializer.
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
  public static class ExternalAppSetting {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExternalAppSetting, global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty because this file adds nothing to an extension registry. Importing files call it as
    /// well, so anything registered here would reach their registries too.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    #region Static fields
    private static pbd::FileDescriptor descriptor;
    #endregion
    /// <summary>
    /// Importing files read this while they build their own descriptors; the first read runs the
    /// static constructor below.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ExternalAppSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChhFeHRlcm5hbEFwcFNldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkFwcGxpY2F0aW9uIkQKEkV4dGVybmFsQXBwU2V0dGluZxIYChBh",
            "cHBsaWNhdGlvbl9wYXRoGAEgAigJEhQKDGNvbW1hbmRfbGluZRgCIAIoCUJJ",
            "CjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYXBw",
            "bGljYXRpb25CEkV4dGVybmFsQXBwU2V0dGluZw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__Descriptor = Descriptor.MessageTypes[0];
        // Binds field 0 to ApplicationPath and field 1 to CommandLine.
        internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ExternalAppSetting, global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__Descriptor,
                new string[] { "ApplicationPath", "CommandLine", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The library uses the returned registry to reparse descriptorData so that extension
        // values in options are kept. Here the registry holds no extensions.
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
