/*
 * Holds the runtime descriptor for the ApplicationAuthenticationInfo message together with its
 * field accessor table, and builds both on first use. The static constructor decodes the embedded
 * base64 text and asks the protobuf library to construct a file descriptor that imports nothing.
 * The library calls back into the assigner delegate, which stores the root descriptor, selects the
 * single bound message type and creates the accessor table over its three properties. Other code
 * must go through Descriptor, which runs the static constructor first, because the static fields
 * stay null until then.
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
  /// Marked so that a debugger limited to user code does not stop inside it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ApplicationAuthenticationInfo {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__Descriptor;
    /// <summary>
    /// Lets reflective protobuf code get and set a message field through the matching property of
    /// the message or its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo, global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Empty, so calling it leaves the registry as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime calls this once per process, before the first static member is used.
    /// </summary>
    static ApplicationAuthenticationInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiNBcHBsaWNhdGlvbkF1dGhlbnRpY2F0aW9uSW5mby5wcm90bxIjUm9kZW0u" +
          "Q29tbW9uLkRlc2NyaXB0b3IuQXBwbGljYXRpb24ifwodQXBwbGljYXRpb25B" +
          "dXRoZW50aWNhdGlvbkluZm8SIgoaaW1wcm92ZW1lbnRfcHJvZ3JhbV9hZ3Jl" +
          "ZWQYASACKAgSFwoMZXVsYV92ZXJzaW9uGAIgASgFOgEwEiEKFnByaXZhY3lf" +
          "cG9saWN5X3ZlcnNpb24YAyABKAU6ATBCVAozY29tLmJyb3RoZXIucG5zLnJv" +
          "ZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmFwcGxpY2F0aW9uQh1BcHBsaWNhdGlv" +
          "bkF1dGhlbnRpY2F0aW9uSW5mbw==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Only the first top-level message type is taken from the built file.
        internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__Descriptor = Descriptor.MessageTypes[0];
        // ImprovementProgramAgreed, EulaVersion and PrivacyPolicyVersion are matched by position
        // to the descriptor's fields, so any added field needs its property name at the same
        // index.
        internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo, global::Elravo.Common.Descriptor.Application.ApplicationAuthenticationInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_ApplicationAuthenticationInfo__Descriptor,
                new string[] { "ImprovementProgramAgreed", "EulaVersion", "PrivacyPolicyVersion", });
        // A fresh registry is returned to the library after this file's (empty) extensions are
        // added to it.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependencies are passed, so this build does not wait on any other descriptor class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
