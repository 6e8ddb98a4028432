/*
 * Builds, once per process, the protocol buffers reflection data for a single message type whose
 * fields are exposed as FileType, SplitOption, PdfOption, JpegCompressionLevel, TiffCompression
 * and TiffCompressionType. The static constructor decodes the embedded Base64 data and passes it,
 * with four dependency file descriptors, to InternalBuildGeneratedFileFrom. That call invokes the
 * assigner delegate, which stores the root descriptor, the first message descriptor and the field
 * accessor table in static fields. Other code reads only these fields, and the runtime runs the
 * static constructor before any static member is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PushScanOutputFileSettings {
    #region Static variables
    /// <summary>
    /// Descriptor of message type index 0; null until the assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__Descriptor;
    /// <summary>
    /// Maps each descriptor field, in order, to the named property on the message and its Builder
    /// for reflective get and set.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings, global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Empty because the file declares no extensions of its own; the assigner still calls it so the
    /// pattern matches the dependencies.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return PushScanOutputFileSettings.descriptor; }
    }
    
    static PushScanOutputFileSettings() {
      // The serialized descriptor is split into string chunks that are concatenated before
      // decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBQdXNoU2Nhbk91dHB1dEZpbGVTZXR0aW5ncy5wcm90bxIgUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMaFUZpbGVUeXBlRWxlbWVudC5wcm90",
            "bxoTRmlsZVNhdmVTcGxpdC5wcm90bxoXUHVzaFNjYW5QREZPcHRpb24ucHJv",
            "dG8aIFRpZmZDb21wcmVzc2lvblR5cGVFbGVtZW50LnByb3RvIvwCChpQdXNo",
            "U2Nhbk91dHB1dEZpbGVTZXR0aW5ncxI8CglmaWxlX3R5cGUYASACKA4yKS5S",
            "b2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkZpbGVUeXBlEkQKDHNw",
            "bGl0X29wdGlvbhgCIAEoCzIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs",
            "ZW1lbnQuRmlsZVNhdmVTcGxpdBJGCgpwZGZfb3B0aW9uGAMgASgLMjIuUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QdXNoU2NhblBERk9wdGlv",
            "bhIeChZqcGVnX2NvbXByZXNzaW9uX2xldmVsGAQgASgFEhgKEHRpZmZfY29t",
            "cHJlc3Npb24YBSABKAgSWAoVdGlmZl9jb21wcmVzc2lvbl90eXBlGAYgASgO",
            "MjQuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5UaWZmQ29tcHJl",
            "c3Npb25UeXBlOgNMWldCTgowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1v",
            "bi5kZXNjcmlwdG9yLmJhc2VmdW5jQhpQdXNoU2Nhbk91dHB1dEZpbGVTZXR0",
            "aW5ncw=="));
      // The library calls this callback after building the descriptor, and uses the returned
      // registry to resolve extensions.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings, global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__Descriptor,
                new string[] { "FileType", "SplitOption", "PdfOption", "JpegCompressionLevel", "TiffCompression", "TiffCompressionType", });
        // Collects the extensions of this file and of every imported file.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.PushScanPDFOption.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor first runs that class's static constructor, so its
      // descriptor is built before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor,
          global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.Descriptor,
          global::Elravo.Common.Descriptor.Element.Proto.PushScanPDFOption.Descriptor,
          global::Elravo.Common.Descriptor.Element.TiffCompressionTypeElement.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
