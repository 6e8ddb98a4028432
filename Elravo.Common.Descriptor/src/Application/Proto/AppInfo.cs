/*
 * Builds, once per process, the runtime descriptor of the AppInfo message and the accessor table
 * through which the protobuf library reads and writes that message's properties by field. The
 * static constructor turns the embedded base64 text into bytes and has the library build a file
 * descriptor from them with no dependencies. The library then calls the assigner delegate, which
 * fills the static fields. Until that constructor has finished, the descriptor and table fields
 * are null, so code should reach them only through this class.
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
  /// The debugger steps over this class when only user code is being debugged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class AppInfo {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_AppInfo__Descriptor;
    /// <summary>
    /// Pairs each field of the message descriptor, by position, with the property of the same index
    /// in the name list, on both the message and its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.AppInfo, global::Elravo.Common.Descriptor.Application.AppInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_AppInfo__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Adds nothing, because the body is empty; the assigner still calls it so the returned
    /// registry follows the same shape as files that do register something.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first read of any static member such as Descriptor.
    /// </summary>
    static AppInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Cg1BcHBJbmZvLnByb3RvEiNSb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBs" +
          "aWNhdGlvbiJ8CgdBcHBJbmZvEhgKEGFwcGxpY2F0aW9uX25hbWUYASACKAkS" +
          "GAoQYXBwbGljYXRpb25fcGF0aBgCIAIoCRIUCgxjb21tYW5kX2xpbmUYAyAC" +
          "KAkSEQoJaXNfY3VzdG9tGAQgAigIEhQKDGNyZWF0ZWRfZGF0ZRgFIAIoCUI+" +
          "CjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYXBw" +
          "bGljYXRpb25CB0FwcEluZm8=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first top-level message type in the embedded data, and it is the only one
        // this file binds.
        internal__static_Elravo_Common_Descriptor_Application_AppInfo__Descriptor = Descriptor.MessageTypes[0];
        // The five names must stay in the same order as the fields in the descriptor; renaming a
        // property without changing the matching entry breaks reflective access to that field.
        internal__static_Elravo_Common_Descriptor_Application_AppInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.AppInfo, global::Elravo.Common.Descriptor.Application.AppInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_AppInfo__Descriptor,
                new string[] { "ApplicationName", "ApplicationPath", "CommandLine", "IsCustom", "CreatedDate", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Parses the bytes, builds the descriptor and then invokes the assigner with the result; the
      // empty array means no other file must be built first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
