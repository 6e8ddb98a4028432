/*
 * Builds the protocol buffer file descriptor for PrintProviderParam once per process. The message
 * has two fields, whose properties are named PrintParam and PrintPreviewParam. Building it forces
 * both of those files' descriptors to exist first, because their Descriptor properties are read as
 * dependencies. That read runs their static constructors and, through PrintParam, its five element
 * imports. The assigner then stores the root, the message descriptor and a two-field accessor
 * table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class PrintProviderParam {
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintProviderParam__Descriptor;
    /// <summary>
    /// Position decides the pairing: PrintParam goes with the message's first field and
    /// PrintPreviewParam with its second.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintProviderParam, global::Elravo.Common.Descriptor.BaseFunc.PrintProviderParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintProviderParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PrintProviderParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChhQcmludFByb3ZpZGVyUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNj" +
          "cmlwdG9yLkJhc2VGdW5jGhBQcmludFBhcmFtLnByb3RvGhdQcmludFByZXZp" +
          "ZXdQYXJhbS5wcm90byKpAQoSUHJpbnRQcm92aWRlclBhcmFtEkEKC3ByaW50" +
          "X3BhcmFtGAEgAigLMiwuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1" +
          "bmMuUHJpbnRQYXJhbRJQChNwcmludF9wcmV2aWV3X3BhcmFtGAIgAigLMjMu" +
          "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuUHJpbnRQcmV2aWV3" +
          "UGFyYW1CRgowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlw" +
          "dG9yLmJhc2VmdW5jQhJQcmludFByb3ZpZGVyUGFyYW0=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned ahead of the Descriptor read on the next line, which would otherwise return
        // null.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintProviderParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintProviderParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintProviderParam, global::Elravo.Common.Descriptor.BaseFunc.PrintProviderParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintProviderParam__Descriptor,
                new string[] { "PrintParam", "PrintPreviewParam", });
        // A fresh registry collects registrations from this file and from its two direct imports
        // only; PrintParam's element imports are called in PrintParam's own constructor, not here.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintPreviewParam.RegisterAllExtensions(registry);
        return registry;
      };
      // PrintParam.Descriptor and PrintPreviewParam.Descriptor are read here, so their static
      // constructors finish before this build starts; a failure in either reaches this constructor
      // as a TypeInitializationException.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintParam.Descriptor, 
          global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintPreviewParam.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
