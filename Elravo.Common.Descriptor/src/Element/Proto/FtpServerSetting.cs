/*
 * Builds the protocol buffer file descriptor for the FTP server settings message once per process
 * and keeps the reflection data its message class reads. The static constructor decodes a Base64
 * text into descriptor bytes and passes them to the library with no dependencies. The library then
 * calls the assigner, which stores the root descriptor, the first message type and a field
 * accessor table. Every static member here is null until that constructor runs, and C# runs it
 * before any member of this class is first used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FtpServerSetting {
    #region Static variables
    /// <summary>
    /// Message descriptor taken from index 0 of the file's message types; the assigner sets it, and
    /// the accessor table below is built from it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__Descriptor;
    /// <summary>
    /// Pairs each field of the message with its property on the message and on its builder, so
    /// reflection-based reads and writes can reach them.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FtpServerSetting, global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder> internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the registry, but the assigner still calls it on the registry it returns.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static FtpServerSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZGdHBTZXJ2ZXJTZXR0aW5nLnByb3RvEh9Sb2RlbS5Db21tb24uRGVzY3Jp",
            "cHRvci5FbGVtZW50IvICChBGdHBTZXJ2ZXJTZXR0aW5nEloKEGZ0cF9zZXJ2",
            "aWNlX3R5cGUYASACKA4yQC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt",
            "ZW50LkZ0cFNlcnZlclNldHRpbmcuRnRwU2VydmljZVR5cGUSEwoLZnRwX2Fk",
            "ZHJlc3MYAiABKAkSEAoIZnRwX3BvcnQYAyABKAUSFQoNZnRwX3VzZXJfbmFt",
            "ZRgEIAEoCRIUCgxmdHBfcGFzc3dvcmQYBSABKAwSIQoSZnRwX3Nob3VsZF91",
            "c2Vfc3NsGAYgASgIOgVmYWxzZRItCh5mdHBfc2hvdWxkX3VzZV90aW1lb3V0",
            "X3NldHRpbmcYByABKAg6BWZhbHNlEhoKEmZ0cF91cGxvYWRfdGltZW91dBgI",
            "IAEoBRIbChNmdHBfY29ubmVjdF90aW1lb3V0GAkgASgFIiMKDkZ0cFNlcnZp",
            "Y2VUeXBlEgcKA0ZUUBABEggKBFNGVFAQAkJDCi9jb20uYnJvdGhlci5wbnMu",
            "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuZWxlbWVudEIQRnRwU2VydmVyU2V0",
            "dGluZw=="));
      // The library calls this with the finished root descriptor; the registry returned here is
      // what it uses to resolve extensions in the descriptor's options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__Descriptor = Descriptor.MessageTypes[0];
        // The library pairs names with the descriptor's fields by position, so these nine entries
        // must keep the order of the message's fields; swapping two would tie a field to the wrong
        // property.
        internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.FtpServerSetting, global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder>(internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__Descriptor,
                new string[] { "FtpServiceType", "FtpAddress", "FtpPort", "FtpUserName", "FtpPassword", "FtpShouldUseSsl", "FtpShouldUseTimeoutSetting", "FtpUploadTimeout", "FtpConnectTimeout", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor depends on no other file. If the bytes fail to
      // parse, the static constructor throws and every later use of the class raises
      // TypeInitializationException.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
