/*
 * Builds the protobuf file descriptor for the SMTPServerParam message from embedded Base64 bytes
 * and exposes it through Descriptor. The static constructor decodes the text and passes it to the
 * library with an empty dependency list. The library then calls back the assigner, which stores
 * the root descriptor and fills the two internal fields the message type reads for reflection.
 * RegisterAllExtensions adds nothing, so the registry it fills stays empty.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  /// <summary>
  /// DebuggerNonUserCode marks these members as non-user code, so a debugger stepping with Just My
  /// Code passes over them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SMTPServerParam {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #region Nested types
    /// <summary>
    /// Descriptor of the SMTPServerParam message, set only inside the assigner below and null
    /// before the static constructor has finished.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__Descriptor;
    /// <summary>
    /// Pairs each property name in the string array with the descriptor field at the same position,
    /// so "Server" is looked up on SMTPServerParam and its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam, global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__FieldAccessorTable;
    #endregion
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// C# runs this once, before the first access to any static member, so reading Descriptor
    /// always triggers the build first.
    /// </summary>
    static SMTPServerParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChVTTVRQU2VydmVyUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkJhc2VGdW5jIlcKD1NNVFBTZXJ2ZXJQYXJhbRIOCgZzZXJ2ZXIYASAC",
            "KAkSEAoEcG9ydBgCIAEoBToCMjUSEAoIdXNlcm5hbWUYAyABKAkSEAoIcGFz",
            "c3dvcmQYBCABKAlCQwowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5k",
            "ZXNjcmlwdG9yLmJhc2VmdW5jQg9TVE1QU2VydmVyUGFyYW0="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Must come after the assignment above, because Descriptor reads the field it sets; index
        // 0 is the first message type in the parsed file.
        internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam, global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__Descriptor,
                new string[] { "Server", "Port", "Username", "Password", });
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means no other descriptor file has to be built before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
