/*
 * Builds the descriptor for the FileActionSetting message, the largest type here with fifteen
 * reflected properties. Five imported descriptors, from the Element, Application and BaseFunc
 * namespaces, are read first, which also runs their static constructors. Because one import is
 * FileActionParam.cs, loading this class first loads that file and everything FileActionParam.cs
 * imports. The combined bytes and imports then go to the library, and the assigner caches the
 * descriptor and accessor table and chains six RegisterAllExtensions calls into one registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {
  #region General Source
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FileActionSetting {
    #region Static variables
    /// <summary>
    /// Filled from message type 0 by the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileActionSetting, global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    #region Static fields
    private static pbd::FileDescriptor descriptor;
    #endregion
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static FileActionSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChdGaWxlQWN0aW9uU2V0dGluZy5wcm90bxIjUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQXBwbGljYXRpb24aFUZpbGVUeXBlRWxlbWVudC5wcm90bxoVRmls",
            "ZUFjdGlvblBhcmFtLnByb3RvGh1DbG91ZFNlcnZpY2VUeXBlRWxlbWVudC5w",
            "cm90bxoXRW1haWxNZXNzYWdlUGFyYW0ucHJvdG8aFkZ0cFNlcnZlclNldHRp",
            "bmcucHJvdG8i8gcKEUZpbGVBY3Rpb25TZXR0aW5nEl8KEGZpbGVfYWN0aW9u",
            "X3R5cGUYASACKA4yRS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5BcHBsaWNh",
            "dGlvbi5GaWxlQWN0aW9uU2V0dGluZy5GaWxlQWN0aW9uVHlwZRJEChFjdXJy",
            "ZW50X2ZpbGVfdHlwZRgCIAIoDjIpLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkVsZW1lbnQuRmlsZVR5cGUSUQoTcGFyYW1zX2J5X2ZpbGVfdHlwZRgDIAMo",
            "CzI0LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkFwcGxpY2F0aW9uLkZpbGVB",
            "Y3Rpb25QYXJhbRIdChVzaG91bGRfb3Blbl9kaXJlY3RvcnkYBCABKAgSHgoW",
            "c2hvdWxkX29wZW5fY2xvdWRfcGFnZRgFIAEoCBJNChJjbG91ZF9zZXJ2aWNl",
            "X3R5cGUYBiABKA4yMS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50",
            "LkNsb3VkU2VydmljZVR5cGUSFgoOc2hhcmVwb2ludF91cmwYByABKAkSIwob",
            "c2hvdWxkX29wZW5fc2hhcmVwb2ludF9wYWdlGAggASgIEhgKEGlzX2FkdmFu",
            "Y2VkX21vZGUYCSABKAgSKAoZc2hvdWxkX29wZW5fZW1haWxfcHJldmlldxgK",
            "IAEoCDoFZmFsc2USUAoTc2VuZF90b19lbWFpbF9wYXJhbRgLIAEoCzIzLlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkVtYWlsTWVzc2FnZVBh",
            "cmFtEk0KEmZ0cF9zZXJ2ZXJfc2V0dGluZxgMIAEoCzIxLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuRnRwU2VydmVyU2V0dGluZxIkChxzaGFy",
            "ZXBvaW50X29ubGluZV9zZXJ2ZXJfdXJsGA0gASgJEjAKInNob3VsZF9vcGVu",
            "X3NoYXJlcG9pbnRfb25saW5lX3BhZ2UYDiABKAg6BHRydWUSHwoQc2hvdWxk",
            "X292ZXJ3cml0ZRgPIAEoCDoFZmFsc2UiuQEKDkZpbGVBY3Rpb25UeXBlEhEK",
            "DVNBVkVfVE9fTE9DQUwQABIUChBPUEVOX0FQUExJQ0FUSU9OEAESDgoKU0VO",
            "RF9FTUFJTBACEhEKDVNBVkVfVE9fQ0xPVUQQAxIXChNTQVZFX1RPX1NIQVJF",
            "UlBPSU5UEAQSEQoNU0VORF9UT19FTUFJTBAFEg8KC1NBVkVfVE9fRlRQEAYS",
            "HgoaU0FWRV9UT19TSEFSRVJQT0lOVF9PTkxJTkUQB0JICjNjb20uYnJvdGhl",
            "ci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYXBwbGljYXRpb25CEUZp",
            "bGVBY3Rpb25TZXR0aW5n"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must run before the next line, which reads it back through the Descriptor property.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__Descriptor = Descriptor.MessageTypes[0];
        // Fifteen names mapped to field positions 0 through 14: position 0 is FileActionType,
        // position 2 is ParamsByFileType and position 14 is ShouldOverwrite. A new field's name
        // must go in at the position that field holds in the descriptor, not simply at the end.
        internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.FileActionSetting, global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_FileActionSetting__Descriptor,
                new string[] { "FileActionType", "CurrentFileType", "ParamsByFileType", "ShouldOpenDirectory", "ShouldOpenCloudPage", "CloudServiceType", "SharepointUrl", "ShouldOpenSharepointPage", "IsAdvancedMode", "ShouldOpenEmailPreview", "SendToEmailParam", "FtpServerSetting", "SharepointOnlineServerUrl", "ShouldOpenSharepointOnlinePage", "ShouldOverwrite", });
        // A fresh registry each time the callback runs; it starts empty and holds only what the
        // calls below add.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The registrations follow the import order of the array passed below, one call per
        // imported file. The Element imports come from two namespaces, Element and Element.Proto.
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.FileActionParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CloudServiceTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // The library checks these five descriptors by position against the import list stored in
      // descriptorData. Reordering this array without changing the bytes makes initialization fail
      // with a validation error, and this class's type initializer would then throw and stay
      // failed for the rest of the process.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Application.Proto.FileActionParam.Descriptor, 
          global::Elravo.Common.Descriptor.Element.CloudServiceTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.BaseFunc.Proto.EmailMessageParam.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
