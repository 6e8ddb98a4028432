/*
 * Holds the protocol buffer descriptors for two message types, CompositingPosition and
 * ImageCompositingParam, and builds them once, the first time the class is used. The static
 * constructor decodes embedded Base64 text into descriptor bytes. It passes those bytes to the
 * ProtocolBuffers library together with the FileNameRuleElement descriptor they depend on. The
 * library then calls back into an assigner delegate, which stores the file descriptor, picks each
 * message descriptor by index and builds the reflection accessor tables the message classes use.
 * The static fields stay unset until that callback has run.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Editor.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ImageCompositingParam {
    #region Static variables
    /// <summary>
    /// One message descriptor and one accessor table per message type; all four are assigned only
    /// inside the assigner delegate in the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Editor_CompositingPosition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.CompositingPosition, global::Elravo.Common.Descriptor.Editor.CompositingPosition.Builder> internal__static_Elravo_Common_Descriptor_Editor_CompositingPosition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.ImageCompositingParam, global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.Builder> internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so this file adds no extensions to the registry it is given.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Reading this property first runs the static constructor, so callers outside the class see
    /// the built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    static ImageCompositingParam() {
      // Base64 text holding the serialized file descriptor; the pieces are joined before decoding,
      // so editing any one piece changes the bytes the library parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtJbWFnZUNvbXBvc2l0aW5nUGFyYW0ucHJvdG8SHlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVkaXRvchoZRmlsZU5hbWVSdWxlRWxlbWVudC5wcm90byLr",
            "AwoTQ29tcG9zaXRpbmdQb3NpdGlvbhJhChJ2ZXJ0aWNhbF9kaXJlY3Rpb24Y",
            "ASACKA4yRS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FZGl0b3IuQ29tcG9z",
            "aXRpbmdQb3NpdGlvbi5WZXJ0aWNhbERpcmVjdGlvbhJlChRob3Jpem9udGFs",
            "X2RpcmVjdGlvbhgCIAIoDjJHLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVk",
            "aXRvci5Db21wb3NpdGluZ1Bvc2l0aW9uLkhvcml6b250YWxEaXJlY3Rpb24S",
            "FQoKdG9wX21hcmdpbhgDIAEoBToBMBIYCg1ib3R0b21fbWFyZ2luGAQgASgF",
            "OgEwEhYKC2xlZnRfbWFyZ2luGAUgASgFOgEwEhcKDHJpZ2h0X21hcmdpbhgG",
            "IAEoBToBMCJPChFWZXJ0aWNhbERpcmVjdGlvbhIQCgxWRVJUSUNBTF9UT1AQ",
            "ARITCg9WRVJUSUNBTF9DRU5URVIQAhITCg9WRVJUSUNBTF9CT1RUT00QAyJX",
            "ChNIb3Jpem9udGFsRGlyZWN0aW9uEhMKD0hPUklaT05UQUxfTEVGVBABEhUK",
            "EUhPUklaT05UQUxfQ0VOVEVSEAISFAoQSE9SSVpPTlRBTF9SSUdIVBADIoYC",
            "ChVJbWFnZUNvbXBvc2l0aW5nUGFyYW0SEAoIc3JjX2ZpbGUYASADKAkSFgoO",
            "Y29tcG9zaXRlX2ZpbGUYAiACKAkSGAoQb3V0cHV0X2RpcmVjdG9yeRgDIAIo",
            "CRJMChVvdXRwdXRfZmlsZV9uYW1lX3J1bGUYBCACKAsyLS5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50LkZpbGVOYW1lUnVsZRIJCgF4GAUgASgF",
            "EgkKAXkYBiABKAUSRQoIcG9zaXRpb24YByABKAsyMy5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FZGl0b3IuQ29tcG9zaXRpbmdQb3NpdGlvbkJHCi5jb20u",
            "YnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuZWRpdG9yQhVJ",
            "bWFnZUNvbXBvc2l0aW5nUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because the lines below read Descriptor, which returns this field.
        descriptor = root;
        // Indexes 0 and 1 follow the order of message types inside the serialized descriptor;
        // swapping them would pair each accessor table with the wrong descriptor.
        internal__static_Elravo_Common_Descriptor_Editor_CompositingPosition__Descriptor = Descriptor.MessageTypes[0];
        // The property names are matched by position to the message's fields, so their order must
        // stay in step with the descriptor.
        internal__static_Elravo_Common_Descriptor_Editor_CompositingPosition__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.CompositingPosition, global::Elravo.Common.Descriptor.Editor.CompositingPosition.Builder>(internal__static_Elravo_Common_Descriptor_Editor_CompositingPosition__Descriptor,
                new string[] { "VerticalDirection", "HorizontalDirection", "TopMargin", "BottomMargin", "LeftMargin", "RightMargin", });
        internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__Descriptor = Descriptor.MessageTypes[1];
        internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.ImageCompositingParam, global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.Builder>(internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__Descriptor,
                new string[] { "SrcFile", "CompositeFile", "OutputDirectory", "OutputFileNameRule", "X", "Y", "Position", });
        // The delegate returns a registry that holds this file's extensions plus those of its
        // dependency.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Dependencies are given in the order the serialized descriptor declares them; the library
      // builds the file and then invokes the assigner with the result.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
