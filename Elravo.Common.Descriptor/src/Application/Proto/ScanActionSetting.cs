/*
 * Builds, on first use, the descriptor for a scan action settings message with one field, exposed
 * as FileActionSettings, and links it to the single file it imports. The static constructor
 * decodes the serialized descriptor. The library then calls the assigner, which stores the file
 * descriptor, takes its first message type and builds the accessor table that the message class
 * uses for reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanActionSetting {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is registered. It keeps the same call shape that the assigner
    /// and dependent files use.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// The first top-level message in the file. It is null until the assigner has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ScanActionSetting, global::Elravo.Common.Descriptor.Application.ScanActionSetting.Builder> internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Reading FileActionSetting.Descriptor for the dependency array runs that class's static
    /// constructor first, so the import is built before this file.
    /// </summary>
    static ScanActionSetting() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdTY2FuQWN0aW9uU2V0dGluZy5wcm90bxIjUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQXBwbGljYXRpb24aF0ZpbGVBY3Rpb25TZXR0aW5nLnByb3RvImkK",
            "EVNjYW5BY3Rpb25TZXR0aW5nElQKFGZpbGVfYWN0aW9uX3NldHRpbmdzGAEg",
            "AygLMjYuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQXBwbGljYXRpb24uRmls",
            "ZUFjdGlvblNldHRpbmdCSAozY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1v",
            "bi5kZXNjcmlwdG9yLmFwcGxpY2F0aW9uQhFTY2FuQWN0aW9uU2V0dGluZw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__Descriptor = Descriptor.MessageTypes[0];
        // With one field the array holds a single name, which still has to line up by position
        // with the descriptor's only field.
        internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Application.ScanActionSetting, global::Elravo.Common.Descriptor.Application.ScanActionSetting.Builder>(internal__static_Elravo_Common_Descriptor_Application_ScanActionSetting__Descriptor,
                new string[] { "FileActionSettings", });
        // Combines this file's extensions with those of its single import, so the library can
        // reinterpret options.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // Exactly one dependency, which must match the single import named in the descriptor data.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Application.Proto.FileActionSetting.Descriptor,
          }, assigner);
    }
    #endregion

  }
}

#endregion Designer generated code
