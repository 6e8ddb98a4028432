/*
 * Builds the protocol buffers descriptor for the ConvertImageJobParam message in a static
 * constructor. The constructor decodes the embedded bytes, forces three dependency descriptors
 * into existence, and lets the library call back to store the result. The callback also creates a
 * reflection table over six properties and an extension registry filled from this class and each
 * dependency. Until the first access to the class, none of these statics are set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Converter.Proto;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class ConvertImageJobParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__Descriptor;
    /// <summary>
    /// Links the message descriptor to the ConvertImageJobParam message class and its Builder,
    /// which live in the Workflow namespace rather than this one.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam, global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam.Builder> internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The base64 chunks are joined before decoding. A malformed chunk makes FromBase64String throw
    /// a FormatException, which leaves the whole class unable to initialize.
    /// </summary>
    static ConvertImageJobParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpDb252ZXJ0SW1hZ2VKb2JQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuV29ya2Zsb3caD0pvYkNvbW1vbi5wcm90bxoPQ1NES1BhcmFt",
            "LnByb3RvGhVGaWxlVHlwZUVsZW1lbnQucHJvdG8irwIKFENvbnZlcnRJbWFn",
            "ZUpvYlBhcmFtEj8KCmpvYl9jb21tb24YASABKAsyKy5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5Xb3JrZmxvdy5Kb2JDb21tb24SPAoJZmlsZV90eXBlGAIg",
            "AigOMikuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5GaWxlVHlw",
            "ZRJACgpwZGZfb3B0aW9uGAMgASgLMiwuUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuQ29udmVydGVyLkNTREtQYXJhbRIgChNpbWFnZV9xdWFsaXR5X2xldmVs",
            "GAQgASgFOgMxMDASIgoOcGFnZXNfcGVyX2ZpbGUYBSABKAU6CjIxNDc0ODM2",
            "NDcSEAoIcGFzc3dvcmQYBiABKAlCSAowY29tLmJyb3RoZXIucG5zLnJvZGVt",
            "LmNvbW1vbi5kZXNjcmlwdG9yLndvcmtmbG93QhRDb252ZXJ0SW1hZ2VKb2JQ",
            "YXJhbQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 takes the first message type in the file. The table below is built for that one
        // type only.
        internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__Descriptor = Descriptor.MessageTypes[0];
        // Six names map in field order to properties: JobCommon, FileType, PdfOption,
        // ImageQualityLevel, PagesPerFile, Password. Adding a property to the message class
        // without adding it here leaves it outside reflection access.
        internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam, global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__Descriptor,
                new string[] { "JobCommon", "FileType", "PdfOption", "ImageQualityLevel", "PagesPerFile", "Password", });
        // A fresh registry is filled by this class and then by each dependency in turn. It is
        // handed back to the library as the delegate's result.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // JobCommon, CSDKParam and FileTypeElement are built first because their Descriptor getters
      // run their own static constructors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.JobCommon.Descriptor, 
            global::Elravo.Common.Descriptor.Converter.Proto.CSDKParam.Descriptor, 
            global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
    /// <summary>
    /// Has an empty body, so this class adds nothing to any registry passed in. Other descriptor
    /// classes still call it while building their registries.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
