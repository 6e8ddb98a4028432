/*
 * Builds the file descriptor and field accessor table for the EmailMessageParam message. It
 * imports nothing, so its static constructor passes an empty dependency array. The assigner's
 * registry receives only this file's own registration, which adds nothing.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class EmailMessageParam {
    #region Extension registration
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam, global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__FieldAccessorTable;
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor construction
    /// <summary>
    /// Runs once, before the first access to a static member; the descriptor and accessor table are
    /// filled by the assigner during the build call at the end.
    /// </summary>
    static EmailMessageParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChdFbWFpbE1lc3NhZ2VQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuQmFzZUZ1bmMigwEKEUVtYWlsTWVzc2FnZVBhcmFtEhMKC2Zyb21B" +
          "ZGRyZXNzGAEgAigJEhMKC2Zyb21EaXNwbGF5GAIgAigJEgoKAnRvGAMgAygJ" +
          "Eg8KB3N1YmplY3QYBCABKAkSEAoIdGV4dGJvZHkYBSABKAkSFQoNYXR0YWNo" +
          "ZWRfZmlsZRgGIAMoCUJFCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9u" +
          "LmRlc2NyaXB0b3IuYmFzZWZ1bmNCEUVtYWlsTWVzc2FnZVBhcmFt");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 selects the first message type declared in the serialized file.
        internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam, global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_EmailMessageParam__Descriptor,
                new string[] { "FromAddress", "FromDisplay", "To", "Subject", "Textbody", "AttachedFile", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // With no imports, the library builds the file from the bytes alone and then calls the
      // assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
