/*
 * Creates and caches the runtime descriptor of the EmailServerSetting message and the table that
 * lets the protobuf library reach its nine fields through properties. The static constructor
 * decodes the embedded base64 text and has the library build a file descriptor with no imported
 * files. The library passes the result to the assigner, which records it, binds the first message
 * type and builds the accessor table. The static fields are null until the constructor finishes,
 * so access goes through Descriptor.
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
  /// A debugger restricted to user code steps over this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class EmailServerSetting {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__Descriptor;
    /// <summary>
    /// Connects each of the message's fields to a property of the message and of its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.EmailServerSetting, global::Elravo.Common.Descriptor.Application.EmailServerSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Has an empty body, so the registry gains nothing from this file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Called by the runtime once, before any static member is first used.
    /// </summary>
    static EmailServerSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChhFbWFpbFNlcnZlclNldHRpbmcucHJvdG8SI1JvZGVtLkNvbW1vbi5EZXNj" +
          "cmlwdG9yLkFwcGxpY2F0aW9uIr8CChJFbWFpbFNlcnZlclNldHRpbmcSVQoE" +
          "dHlwZRgBIAIoDjJHLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkFwcGxpY2F0" +
          "aW9uLkVtYWlsU2VydmVyU2V0dGluZy5TZW5kVG9FbWFpbFR5cGUSDwoHYWRk" +
          "cmVzcxgCIAEoCRIMCgRwb3J0GAMgASgFEhEKCXVzZXJfbmFtZRgEIAEoCRIQ" +
          "CghwYXNzd29yZBgFIAEoDBIXCg9zaG91bGRfdXNlX2F1dGgYBiABKAgSHgoW" +
          "c2hvdWxkX3VzZV9jZXJ0aWZpY2F0ZRgHIAEoCBIUCgxhY2Nlc3NfdG9rZW4Y" +
          "CCABKAkSFQoNcmVmcmVzaF90b2tlbhgJIAEoCSIoCg9TZW5kVG9FbWFpbFR5" +
          "cGUSCwoHT1VUTE9PSxABEggKBFNNVFAQAkJFCi9jb20uYnJvdGhlci5wbnMu" +
          "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuZWxlbWVudEISRW1haWxTZXJ2ZXJT" +
          "ZXR0aW5n");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 selects the first top-level message type in the built file.
        internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__Descriptor = Descriptor.MessageTypes[0];
        // Type, Address, Port, UserName, Password, ShouldUseAuth, ShouldUseCertificate,
        // AccessToken and RefreshToken are paired by position with the nine descriptor fields, so
        // their order has to stay in step with the field order.
        internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.EmailServerSetting, global::Elravo.Common.Descriptor.Application.EmailServerSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__Descriptor,
                new string[] { "Type", "Address", "Port", "UserName", "Password", "ShouldUseAuth", "ShouldUseCertificate", "AccessToken", "RefreshToken", });
        // A new registry is handed back to the library once this file's empty registration has
        // run.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds with an empty dependency list, so no other descriptor class has to initialise
      // first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
