/*
 * Builds, on first use, the descriptor for a temporary user authentication message with two
 * fields, exposed as UserName and Password. It has no imports, so the static constructor only
 * decodes the data, builds the file and lets the assigner store the root, the first message type
 * and its accessor table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TemporaryUserAuthenticationInfo {

    #region Extension registration
    /// <summary>
    /// The body is empty, so no extensions are added.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set by the assigner from MessageTypes[0]. It remains null until then.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__Descriptor;
    /// <summary>
    /// The two accessors are paired with the fields by position through the name array in the
    /// assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any member is read. There are no dependency initializers to trigger first.
    /// </summary>
    static TemporaryUserAuthenticationInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVUZW1wb3JhcnlVc2VyQXV0aGVudGljYXRpb25JbmZvLnByb3RvEiNSb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNhdGlvbiJGCh9UZW1wb3JhcnlV",
            "c2VyQXV0aGVudGljYXRpb25JbmZvEhEKCXVzZXJfbmFtZRgBIAIoCRIQCghw",
            "YXNzd29yZBgCIAIoDEJWCjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9u",
            "LmRlc2NyaXB0b3IuYXBwbGljYXRpb25CH1RlbXBvcmFyeVVzZXJBdXRoZW50",
            "aWNhdGlvbkluZm8="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__Descriptor = Descriptor.MessageTypes[0];
        // Position 0 is UserName and position 1 is Password, in the order the descriptor declares
        // the fields.
        internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo, global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__Descriptor,
                new string[] { "UserName", "Password", });
        // This registry holds only this file's extensions, because the file imports nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array must match the absence of imports in the serialized data.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
