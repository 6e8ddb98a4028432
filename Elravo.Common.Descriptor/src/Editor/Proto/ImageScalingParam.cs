/*
 * Builds the protocol buffers file descriptor for the ImageScalingParam message once, when the
 * type is first used, by parsing embedded descriptor bytes against the FileNameRuleElement
 * descriptor it depends on. The parser calls back into an assigner delegate, which stores the root
 * descriptor, takes its first message type and builds a field accessor table for the message and
 * its builder. The assigner then returns an extension registry filled by this class and by the
 * dependency.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Editor.Proto {

  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ImageScalingParam {
    #region Extension registration
    /// <summary>
    /// The body is empty, so this adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static Descriptor
    /// <summary>
    /// Reading this runs the static constructor first, which sets the field through the assigner.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor construction tables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.ImageScalingParam, global::Elravo.Common.Descriptor.Editor.ImageScalingParam.Builder> internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__FieldAccessorTable;
    #endregion

    static ImageScalingParam() {
      // These bytes are a serialized descriptor, so any change to the string changes what is
      // parsed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdJbWFnZVNjYWxpbmdQYXJhbS5wcm90bxIeUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRWRpdG9yGhlGaWxlTmFtZVJ1bGVFbGVtZW50LnByb3RvIr8BChFJ",
            "bWFnZVNjYWxpbmdQYXJhbRIQCghzcmNfZmlsZRgBIAMoCRIYChBvdXRwdXRf",
            "ZGlyZWN0b3J5GAMgAigJEkwKFW91dHB1dF9maWxlX25hbWVfcnVsZRgEIAIo",
            "CzItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRmlsZU5hbWVS",
            "dWxlEhgKEGhvcml6b250YWxfcmF0aW8YBSACKAESFgoOdmVydGljYWxfcmF0",
            "aW8YBiACKAFCQwouY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNj",
            "cmlwdG9yLmVkaXRvckIRSW1hZ2VTY2FsaW5nUGFyYW0="));
      // Runs once the bytes are parsed, and sets the root descriptor first, because the next line
      // reads it through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__Descriptor = Descriptor.MessageTypes[0];
        // The five property names are matched to the message's fields in order, so this list must
        // follow the field order of the descriptor.
        internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Editor.ImageScalingParam, global::Elravo.Common.Descriptor.Editor.ImageScalingParam.Builder>(internal__static_Elravo_Common_Descriptor_Editor_ImageScalingParam__Descriptor,
                new string[] { "SrcFile", "OutputDirectory", "OutputFileNameRule", "HorizontalRatio", "VerticalRatio", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The dependency's extensions go into the same registry, so it can resolve any extension
        // from either file.
        global::Elravo.Common.Descriptor.Element.FileNameRuleElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading FileNameRuleElement.Descriptor here builds that dependency before this file is
      // built against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor,
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
