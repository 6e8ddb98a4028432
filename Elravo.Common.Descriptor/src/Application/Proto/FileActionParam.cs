/*
 * Builds the descriptor for the FileActionParam message, which holds four settings types from
 * other files plus two further properties. The static constructor first reads the Descriptor
 * properties of FileSaveSetting, CSDKParam, EmailSetting and ExternalAppSetting, which forces each
 * of them to be built, then passes the decoded bytes and that array to the library. When the
 * library calls the assigner, the message descriptor and a six-entry accessor table are cached,
 * and a registry is filled from this file and each import. FileActionSetting.cs in turn imports
 * this file.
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
  public static class FileActionParam {
    #region Static variables
    /// <summary>
    /// Cached descriptor of message type 0, the only message type this class binds.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_FileActionParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileActionParam, global::Elravo.Common.Descriptor.Application.FileActionParam.Builder> internal__static_Elravo_Common_Descriptor_Application_FileActionParam__FieldAccessorTable;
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
    static FileActionParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChVGaWxlQWN0aW9uUGFyYW0ucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkFwcGxpY2F0aW9uGhVGaWxlU2F2ZVNldHRpbmcucHJvdG8aD0NTREtQ",
            "YXJhbS5wcm90bxoSRW1haWxTZXR0aW5nLnByb3RvGhhFeHRlcm5hbEFwcFNl",
            "dHRpbmcucHJvdG8ipAMKD0ZpbGVBY3Rpb25QYXJhbRJPChFmaWxlX3NhdmVf",
            "c2V0dGluZxgBIAIoCzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkFwcGxp",
            "Y2F0aW9uLkZpbGVTYXZlU2V0dGluZxJJChNmaWxlX2NvbnZlcnRfb3B0aW9u",
            "GAIgASgLMiwuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQ29udmVydGVyLkNT",
            "REtQYXJhbRJHCgxlbWFpbF9vcHRpb24YAyABKAsyMS5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5BcHBsaWNhdGlvbi5FbWFpbFNldHRpbmcSUgoRbGF1bmNo",
            "X2FwcF9vcHRpb24YBCABKAsyNy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5B",
            "cHBsaWNhdGlvbi5FeHRlcm5hbEFwcFNldHRpbmcSMAohdXNlX2hpZ2hfY29t",
            "cHJlc3Npb25fbW9kZV9mb3JfcGRmGAUgASgIOgVmYWxzZRImChd1c2Vfb3Nf",
            "ZGVmYXVsdF9vcGVuX2FwcBgGIAEoCDoFZmFsc2VCRgozY29tLmJyb3RoZXIu",
            "cG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFwcGxpY2F0aW9uQg9GaWxl",
            "QWN0aW9uUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_FileActionParam__Descriptor = Descriptor.MessageTypes[0];
        // Six property names in field order, from FileSaveSetting at index 0 to
        // UseOsDefaultOpenApp at index 5. The library resolves each name to the matching property
        // on the message class and on its builder.
        internal__static_Elravo_Common_Descriptor_Application_FileActionParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileActionParam, global::Elravo.Common.Descriptor.Application.FileActionParam.Builder>(internal__static_Elravo_Common_Descriptor_Application_FileActionParam__Descriptor,
                new string[] { "FileSaveSetting", "FileConvertOption", "EmailOption", "LaunchAppOption", "UseHighCompressionModeForPdf", "UseOsDefaultOpenApp", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.RegisterAllExtensions(registry);
        // This registration comes from the Converter.Proto namespace, unlike the Application.Proto
        // imports around it.
        global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.EmailSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.RegisterAllExtensions(registry);
        // Returning the registry rather than null makes the library reparse the descriptor bytes
        // with it.
        return registry;
      };
      // Four dependencies, listed in the same order as the extension registrations above. Each
      // Descriptor read can trigger that file's static constructor, so a cycle of imports among
      // these classes would leave one of them reading a null descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.Descriptor, 
          global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.EmailSetting.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
