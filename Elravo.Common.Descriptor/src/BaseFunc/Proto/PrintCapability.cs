/*
 * Builds the protocol buffer file descriptor for the PrintCapability message and its nested
 * PrintDeviceOutputQuality message once per process, and exposes it through Descriptor. The static
 * constructor decodes an embedded serialized descriptor and hands it to the library's builder,
 * along with the already-built descriptors of the fifteen element files it imports. The builder
 * then calls back into the assigner, which stores the root descriptor, picks out both message
 * descriptors and builds an accessor table for each. The internal fields give code in the same
 * assembly those descriptors and tables, keyed to the message and Builder types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {

  #region Descriptor
  /// <summary>
  /// Marked so the debugger treats the class as non-user code and, with Just My Code on, steps over
  /// it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class PrintCapability {
    /// <summary>
    /// The body is empty, so it adds nothing to the registry it is given; the assigner still calls
    /// it first, alongside each import's own RegisterAllExtensions, so all registrations end up
    /// gathered in one registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Static variables
    /// <summary>
    /// Descriptor of the top-level PrintCapability message; null until the assigner runs inside the
    /// static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__Descriptor;
    /// <summary>
    /// Maps each of the 29 PrintCapability fields, by position, to a property of the message and
    /// its Builder, so fields can be reached through their descriptor instead of by typed property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__FieldAccessorTable;
    /// <summary>
    /// Taken from the parent message's nested types, since PrintDeviceOutputQuality is declared
    /// inside PrintCapability rather than at the top level of the file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__Descriptor;
    /// <summary>
    /// Accessor table for the nested message's two fields, built against that message's own type
    /// and Builder type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so code outside the class only ever
    /// sees the descriptor after the assigner has set it.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, by the assigner; the getter never assigns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before first use of the class; if any step throws, the runtime wraps the failure
    /// in a TypeInitializationException and the class stays unusable for the rest of the process.
    /// </summary>
    static PrintCapability() {
      // Malformed Base64 here throws FormatException during type initialization; the bytes are a
      // serialized file descriptor that the library parses, not data this class reads itself.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChVQcmludENhcGFiaWxpdHkucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlw" +
          "dG9yLkJhc2VGdW5jGhZNZWRpYVNpemVFbGVtZW50LnByb3RvGhVSZWN0U2l6" +
          "ZUVsZW1lbnQucHJvdG8aG1ByaW50SW5wdXRUcmF5RWxlbWVudC5wcm90bxob" +
          "UHJpbnRPdXRwdXRCaW5FbGVtZW50LnByb3RvGhtQcmludE1lZGlhVHlwZUVs" +
          "ZW1lbnQucHJvdG8aFUZpbGVUeXBlRWxlbWVudC5wcm90bxoXUHJpbnRDb2xv" +
          "ckVsZW1lbnQucHJvdG8aF0xheW91dFR5cGVFbGVtZW50LnByb3RvGhxMYXlv" +
          "dXREaXJlY3Rpb25FbGVtZW50LnByb3RvGh1QcmludFF1YWxpdHlUeXBlRWxl" +
          "bWVudC5wcm90bxoXUmVzb2x1dGlvbkVsZW1lbnQucHJvdG8aGVByaW50U2Nh" +
          "bGluZ0VsZW1lbnQucHJvdG8aGlByaW50RW5jb2RpbmdFbGVtZW50LnByb3Rv" +
          "GhVQcmludENvbnN0cmFpbnQucHJvdG8aFVByaW50U3VwcGx5VHlwZS5wcm90" +
          "byLgDQoPUHJpbnRDYXBhYmlsaXR5Ej8KC21lZGlhX3NpemVzGAEgAygOMiou" +
          "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5NZWRpYVNpemUSSAoV" +
          "bWF4X2N1c3RvbV9tZWRpYV9zaXplGAIgASgLMikuUm9kZW0uQ29tbW9uLkRl" +
          "c2NyaXB0b3IuRWxlbWVudC5SZWN0U2l6ZRJIChVtaW5fY3VzdG9tX21lZGlh" +
          "X3NpemUYAyABKAsyKS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50" +
          "LlJlY3RTaXplEj4KBXRyYXlzGAQgAygOMi8uUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuRWxlbWVudC5QcmludElucHV0VHJheRJECgtvdXRwdXRfYmlucxgF" +
          "IAMoDjIvLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRP" +
          "dXRwdXRCaW4SRAoLbWVkaWFfdHlwZXMYBiADKA4yLy5Sb2RlbS5Db21tb24u" +
          "RGVzY3JpcHRvci5FbGVtZW50LlByaW50TWVkaWFUeXBlEhYKDmR1cGxleF9z" +
          "dXBwb3J0GAcgASgIEhoKEmJvcmRlcmxlc3Nfc3VwcG9ydBgIIAEoCBJHChRw" +
          "cmludGFibGVfZmlsZV90eXBlcxgJIAMoDjIpLlJvZGVtLkNvbW1vbi5EZXNj" +
          "cmlwdG9yLkVsZW1lbnQuRmlsZVR5cGUSFgoObWF4X2NvcHlfY291bnQYCiAB" +
          "KAUSHAoUc2VjdXJlX3ByaW50X3N1cHBvcnQYCyABKAgSGgoSZWNvbm9fbW9k" +
          "ZV9zdXBwb3J0GAwgASgIEjsKBmNvbG9ycxgNIAMoDjIrLlJvZGVtLkNvbW1v" +
          "bi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRDb2xvchI8CgdsYXlvdXRzGA4g" +
          "AygOMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5MYXlvdXRU" +
          "eXBlEksKEWxheW91dF9kaXJlY3Rpb25zGA8gAygOMjAuUm9kZW0uQ29tbW9u" +
          "LkRlc2NyaXB0b3IuRWxlbWVudC5MYXlvdXREaXJlY3Rpb24SUAoVcGFnZV9v" +
          "dXRwdXRfcXVhbGl0aWVzGBAgAygOMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0" +
          "b3IuRWxlbWVudC5QcmludFF1YWxpdHlUeXBlEkAKC3Jlc29sdXRpb25zGBEg" +
          "AygLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SZXNvbHV0" +
          "aW9uElAKDXNjYWxpbmdfdHlwZXMYEiADKA4yOS5Sb2RlbS5Db21tb24uRGVz" +
          "Y3JpcHRvci5FbGVtZW50LlByaW50U2NhbGluZy5TY2FsaW5nVHlwZRJFCglF" +
          "bmNvZGluZ3MYEyADKA4yMi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt" +
          "ZW50LlByaW50RW5jb2RpbmdUeXBlEhkKEXNlcmlhbGl6YWJsZV9kYXRhGBQg" +
          "ASgJEhoKEmNvcHlfcHJpbnRfc3VwcG9ydBgVIAEoCBIbChNsYWJlbF9wcmlu" +
          "dF9zdXBwb3J0GBYgASgIEioKImlzX2RldmljZV9vdXRwdXRfcXVhbGl0aWVz" +
          "X0Rpc2FibGUYFyABKAgSawoXZGV2aWNlX291dHB1dF9xdWFsaXRpZXMYGCAD" +
          "KAsySi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5QcmludENh" +
          "cGFiaWxpdHkuUHJpbnREZXZpY2VPdXRwdXRRdWFsaXR5EkQKCmNvbnN0cmFp" +
          "bnQYGSABKAsyMC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlBy" +
          "aW50Q29uc3RyYWludBJFCgtzdXBwbHlfdHlwZRgaIAEoDjIwLlJvZGVtLkNv" +
          "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRTdXBwbHlUeXBlEhIKCnF1" +
          "ZXVlX25hbWUYGyABKAkSEQoJcG9ydF9uYW1lGBwgASgJEhMKC2RyaXZlcl9u" +
          "YW1lGB0gASgJGrEBChhQcmludERldmljZU91dHB1dFF1YWxpdHkSQwoKbWVk" +
          "aWFfdHlwZRgBIAIoDjIvLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l" +
          "bnQuUHJpbnRNZWRpYVR5cGUSUAoVcGFnZV9vdXRwdXRfcXVhbGl0aWVzGAIg" +
          "AygOMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmludFF1" +
          "YWxpdHlUeXBlQkMKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVz" +
          "Y3JpcHRvci5iYXNlZnVuY0IPUHJpbnRDYXBhYmlsaXR5");
      // The library calls this back once it has built the file descriptor from descriptorData and
      // the dependency array, passing in the root; the registry returned here goes back to the
      // library for resolving extensions in the descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come before the next line, which reads the Descriptor property; without this
        // assignment that property would still return null and indexing MessageTypes would throw.
        descriptor = root;
        // Index 0 is the first message declared at the top level of the file.
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__Descriptor = Descriptor.MessageTypes[0];
        // The constructor pairs names with fields by index, first name with first field and so on,
        // so this array must keep the order of the field declarations: MediaSizes goes with the
        // first field and DriverName with the twenty-ninth.
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__Descriptor,
                new string[] { "MediaSizes", "MaxCustomMediaSize", "MinCustomMediaSize", "Trays", "OutputBins", "MediaTypes", "DuplexSupport", "BorderlessSupport", "PrintableFileTypes", "MaxCopyCount", "SecurePrintSupport", "EconoModeSupport", "Colors", "Layouts", "LayoutDirections", "PageOutputQualities", "Resolutions", "ScalingTypes", "Encodings", "SerializableData", "CopyPrintSupport", "LabelPrintSupport", "IsDeviceOutputQualitiesDisable", "DeviceOutputQualities", "Constraint", "SupplyType", "QueueName", "PortName", "DriverName", });
        // Index 0 of NestedTypes is the first message declared inside PrintCapability, read from
        // the parent message's descriptor rather than from the file's MessageTypes.
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__Descriptor.NestedTypes[0];
        // By the same positional pairing, MediaType goes with the nested message's first field and
        // PageOutputQualities with its second.
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__Descriptor,
                new string[] { "MediaType", "PageOutputQualities", });
        // A new, empty registry is created on each build, so no extension state is shared with
        // other descriptor files.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // One call per imported file, naming the same fifteen files passed to the builder below,
        // so any extensions they declare are available when this file's descriptor is resolved.
        global::Elravo.Common.Descriptor.Element.MediaSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.RectSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintInputTrayElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintOutputBinElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintMediaTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintColorElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.LayoutTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.LayoutDirectionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintQualityTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintScalingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintEncodingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.PrintSupplyType.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so every
      // imported file is fully built before this one; the array must list the same imports, in the
      // same count and order, as the serialized descriptor records, or the build fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.MediaSizeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.RectSizeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintInputTrayElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintOutputBinElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintMediaTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintColorElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.LayoutTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.LayoutDirectionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintQualityTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintScalingElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintEncodingElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.PrintConstraint.Descriptor, 
          global::Elravo.Common.Descriptor.Element.Proto.PrintSupplyType.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
