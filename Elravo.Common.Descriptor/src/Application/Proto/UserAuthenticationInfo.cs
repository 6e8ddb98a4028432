/*
 * Builds, on first use, one descriptor file that declares two top-level messages: an
 * authentication message and a decrypted variant, both with fields exposed as UserName and
 * Password. The assigner stores the root and then fills a descriptor and an accessor table for
 * each message, choosing them by index. Each table is built against its own descriptor and its own
 * message and builder types, so the same two names resolve to different properties on each. The
 * file has no imports.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class UserAuthenticationInfo {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is registered.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// The first top-level message and its accessor table. Both are null until the assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__FieldAccessorTable;
    /// <summary>
    /// The second top-level message and its accessor table, filled after the first pair.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any member is used. With no imports, no other class's initializer is
    /// triggered.
    /// </summary>
    static UserAuthenticationInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxVc2VyQXV0aGVudGljYXRpb25JbmZvLnByb3RvEiNSb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5BcHBsaWNhdGlvbiI9ChZVc2VyQXV0aGVudGljYXRpb25J",
            "bmZvEhEKCXVzZXJfbmFtZRgBIAIoCRIQCghwYXNzd29yZBgCIAIoDCJGCh9E",
            "ZWNyeXB0ZWRVc2VyQXV0aGVudGljYXRpb25JbmZvEhEKCXVzZXJfbmFtZRgB",
            "IAIoCRIQCghwYXNzd29yZBgCIAIoCUJNCjNjb20uYnJvdGhlci5wbnMucm9k",
            "ZW0uY29tbW9uLmRlc2NyaXB0b3IuYXBwbGljYXRpb25CFlVzZXJBdXRoZW50",
            "aWNhdGlvbkluZm8="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first message declared at top level.
        internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__Descriptor,
                new string[] { "UserName", "Password", });
        // Index 1 is the second top-level message. Indices follow declaration order, so inserting
        // a message before it in the data would shift this lookup onto the wrong type.
        internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__Descriptor = Descriptor.MessageTypes[1];
        // The names repeat those of the first table, but they are looked up on the decrypted
        // message's own types.
        internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__Descriptor,
                new string[] { "UserName", "Password", });
        // Holds this file's extensions only, since there are no imports.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array matches the lack of imports in the serialized data.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
