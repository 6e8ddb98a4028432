/*
 * Builds and keeps the descriptors and accessor tables for the ButtonRegistrationSettingInfo
 * message and for the ButtonRegistrationSetting message nested inside it. The static constructor
 * decodes the embedded base64 text and has the library build the file against the already built
 * Workflow descriptor, which is its only dependency. Inside the assigner, the outer message is
 * bound first, because the nested descriptor is looked up from it, and then the nested message is
 * bound. The registry handed back to the library covers this file's extensions and those of
 * Workflow. All four static fields are null until the constructor completes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ButtonRegistrationSettingInfo {

    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__Descriptor;
    /// <summary>
    /// Maps the three outer fields to properties of the outer message and its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Builder> internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__FieldAccessorTable;
    /// <summary>
    /// The nested message's descriptor, whose CLR type sits under the outer message's Types class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__Descriptor;
    /// <summary>
    /// Maps the nested message's two fields to ButtonNumber and ButtonRegistrationParam.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Adds nothing for this file; its body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Executed once, before the first static member of this class is read; other descriptor
    /// classes that list this one as a dependency trigger it by reading Descriptor.
    /// </summary>
    static ButtonRegistrationSettingInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiNCdXR0b25SZWdpc3RyYXRpb25TZXR0aW5nSW5mby5wcm90bxIjUm9kZW0u" +
          "Q29tbW9uLkRlc2NyaXB0b3IuQXBwbGljYXRpb24aDldvcmtmbG93LnByb3Rv" +
          "Iu8CCh1CdXR0b25SZWdpc3RyYXRpb25TZXR0aW5nSW5mbxIiChppc19zZXRf" +
          "YnV0dG9uX3JlZ2lzdHJhdGlvbhgBIAIoCBKCAQocYnV0dG9uX3JlZ2lzdHJh" +
          "dGlvbl9zZXR0aW5ncxgCIAMoCzJcLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkFwcGxpY2F0aW9uLkJ1dHRvblJlZ2lzdHJhdGlvblNldHRpbmdJbmZvLkJ1" +
          "dHRvblJlZ2lzdHJhdGlvblNldHRpbmcSIQoZaXNfZmlyc3R0aW1lX2V3c19n" +
          "dWlkYW5jZRgDIAIoCBqBAQoZQnV0dG9uUmVnaXN0cmF0aW9uU2V0dGluZxIV" +
          "Cg1idXR0b25fbnVtYmVyGAEgAigFEk0KGWJ1dHRvbl9yZWdpc3RyYXRpb25f" +
          "cGFyYW0YAiACKAsyKi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxv" +
          "dy5Xb3JrZmxvd0JUCjNjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRl" +
          "c2NyaXB0b3IuYXBwbGljYXRpb25CHUJ1dHRvblJlZ2lzdHJhdGlvblNldHRp" +
          "bmdJbmZv");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__Descriptor = Descriptor.MessageTypes[0];
        // IsSetButtonRegistration, ButtonRegistrationSettings and IsFirsttimeEwsGuidance are
        // paired with the descriptor's fields by position, so the order here must match the field
        // order.
        internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Builder>(internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__Descriptor,
                new string[] { "IsSetButtonRegistration", "ButtonRegistrationSettings", "IsFirsttimeEwsGuidance", });
        // Must run after the outer descriptor is assigned; NestedTypes[0] is the first message
        // declared inside the outer one.
        internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__Descriptor = internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo__Descriptor.NestedTypes[0];
        // Two names for the nested type's fields, in field order.
        internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting, global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_ButtonRegistrationSettingInfo_ButtonRegistrationSetting__Descriptor,
                new string[] { "ButtonNumber", "ButtonRegistrationParam", });
        // The registry first gets this file's extensions, which are none, and then those of the
        // dependency.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Calling Workflow's registration here puts extensions from the imported file into the
        // registry the library receives, not just this file's own.
        global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading Workflow.Descriptor runs that class's static constructor first, so the dependency
      // is complete before this file is linked against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.Descriptor,
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
