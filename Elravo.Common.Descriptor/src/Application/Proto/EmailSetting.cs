/*
 * Sets up, on first use, the runtime descriptor of the EmailSetting message and the accessor table
 * for its one property, MailerName. The static constructor decodes the embedded base64 text and
 * has the library build a file descriptor with no dependencies, then the library calls the
 * assigner to store the result in the static fields. Those fields stay null until the constructor
 * has finished.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region Messages

  /// <summary>
  /// Skipped by a debugger that shows only user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class EmailSetting {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_EmailSetting__Descriptor;
    /// <summary>
    /// Maps the message's single field to MailerName on the message and on its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.EmailSetting, global::Elravo.Common.Descriptor.Application.EmailSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_EmailSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Registers nothing; the body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before any static member of this class is first read.
    /// </summary>
    static EmailSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChJFbWFpbFNldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkFwcGxpY2F0aW9uIiMKDEVtYWlsU2V0dGluZxITCgttYWlsZXJfbmFtZRgB" +
          "IAIoCUJDCjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0" +
          "b3IuYXBwbGljYXRpb25CDEVtYWlsU2V0dGluZw==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // The first top-level message type in the file is the one bound here.
        internal__static_Elravo_Common_Descriptor_Application_EmailSetting__Descriptor = Descriptor.MessageTypes[0];
        // With only one field, the name list holds a single entry at index 0.
        internal__static_Elravo_Common_Descriptor_Application_EmailSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.EmailSetting, global::Elravo.Common.Descriptor.Application.EmailSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_EmailSetting__Descriptor,
                new string[] { "MailerName", });
        // The returned registry holds only what this file registers, which is nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this file depends on no other descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
