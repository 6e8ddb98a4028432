/*
 * Builds the descriptor for a file that holds two message types, FileSaveSetting and
 * SpecialFolderInfo, and caches a descriptor and accessor table for each. The static constructor
 * reads the descriptors of four Element imports, which runs their initializers, then passes them
 * with the decoded bytes to the library. Inside the assigner the two message types are picked by
 * position, 0 and 1, and each gets its own property list. FileActionParam.cs imports this file, so
 * this descriptor is built before FileActionParam's.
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
  public static class FileSaveSetting {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileSaveSetting, global::Elravo.Common.Descriptor.Application.FileSaveSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__FieldAccessorTable;
    /// <summary>
    /// Second cached pair, for SpecialFolderInfo. It sits in this class because that message type
    /// is declared in the same descriptor file, at message index 1, rather than in a file of its
    /// own.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SpecialFolderInfo, global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__FieldAccessorTable;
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
    static FileSaveSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChVGaWxlU2F2ZVNldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkFwcGxpY2F0aW9uGhVGaWxlVHlwZUVsZW1lbnQucHJvdG8aGUZpbGVO",
            "YW1lUnVsZUVsZW1lbnQucHJvdG8aE0ZpbGVTYXZlU3BsaXQucHJvdG8aIFRp",
            "ZmZDb21wcmVzc2lvblR5cGVFbGVtZW50LnByb3RvIvEDCg9GaWxlU2F2ZVNl",
            "dHRpbmcSQwoQZmlsZV90eXBlX29wdGlvbhgBIAIoDjIpLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuRmlsZVR5cGUSRQoOZmlsZV9uYW1lX3J1",
            "bGUYAiACKAsyLS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkZp",
            "bGVOYW1lUnVsZRIYChBvdXRwdXRfZGlyZWN0b3J5GAMgAigJEkQKDHNwbGl0",
            "X29wdGlvbhgEIAEoCzIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l",
            "bnQuRmlsZVNhdmVTcGxpdBITCgtpc19wYXNzd29yZBgFIAEoCBIQCghwYXNz",
            "d29yZBgGIAEoCRIcChFjb21wcmVzc2lvbl9sZXZlbBgHIAEoBToBMBJYChV0",
            "aWZmX2NvbXByZXNzaW9uX3R5cGUYCCABKA4yNC5Sb2RlbS5Db21tb24uRGVz",
            "Y3JpcHRvci5FbGVtZW50LlRpZmZDb21wcmVzc2lvblR5cGU6A0xaVxJTChNz",
            "cGVjaWFsX2ZvbGRlcl9pbmZvGAkgASgLMjYuUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQXBwbGljYXRpb24uU3BlY2lhbEZvbGRlckluZm8i2QIKEVNwZWNp",
            "YWxGb2xkZXJJbmZvEm4KE3NwZWNpYWxfZm9sZGVyX3R5cGUYCSABKA4ySC5S",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbi5TcGVjaWFsRm9s",
            "ZGVySW5mby5TcGVjaWFsRm9sZGVyVHlwZToHVU5LTk9XThIhChlwYXRoX2Jl",
            "bG93X3NwZWNpYWxfZm9sZGVyGAogASgJIrABChFTcGVjaWFsRm9sZGVyVHlw",
            "ZRILCgdVTktOT1dOEAASHAoYQ09NTU9OX0RFU0tUT1BfRElSRUNUT1JZEAES",
            "FAoQQ09NTU9OX0RPQ1VNRU5UUxACEhMKD0NPTU1PTl9QSUNUVVJFUxADEgsK",
            "B0RFU0tUT1AQBBIVChFERVNLVE9QX0RJUkVDVE9SWRAFEhAKDE1ZX0RPQ1VN",
            "RU5UUxAGEg8KC01ZX1BJQ1RVUkVTEAdCRgozY29tLmJyb3RoZXIucG5zLnJv",
            "ZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFwcGxpY2F0aW9uQg9GaWxlU2F2ZVNl",
            "dHRpbmc="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__Descriptor = Descriptor.MessageTypes[0];
        // Nine names in field order for FileSaveSetting, from FileTypeOption at position 0 to
        // SpecialFolderInfo at position 8. That last entry is a property of FileSaveSetting that
        // shares its name with the second message type.
        internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileSaveSetting, global::Elravo.Common.Descriptor.Application.FileSaveSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__Descriptor,
                new string[] { "FileTypeOption", "FileNameRule", "OutputDirectory", "SplitOption", "IsPassword", "Password", "CompressionLevel", "TiffCompressionType", "SpecialFolderInfo", });
        // Index 1 follows the order of message types in the descriptor bytes. If another message
        // type came ahead of SpecialFolderInfo there, both this index and the table on the next
        // line would bind the wrong type.
        internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__Descriptor = Descriptor.MessageTypes[1];
        // Binds position 0 to SpecialFolderType and position 1 to PathBelowSpecialFolder.
        internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.SpecialFolderInfo, global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_SpecialFolderInfo__Descriptor,
                new string[] { "SpecialFolderType", "PathBelowSpecialFolder", });
        // Both message types share this one registry, since registries are built per descriptor
        // file rather than per message type.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        // FileSaveSplit is registered from Element.Proto, while the other three imports come from
        // Element, matching where each imported class sits.
        global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Four imports, in the same order as the registrations above; the library matches them by
      // position against the imports named inside descriptorData. A failure here, or in any
      // import's own initializer, surfaces as a TypeInitializationException on the first use of
      // this class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.Descriptor, 
          global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
