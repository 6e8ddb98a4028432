/*
 * Builds the reflection metadata for the ESPrintCapability message. On first use, the static
 * constructor decodes the embedded descriptor bytes and links them against six dependency
 * descriptors, five element classes plus ESModelSpecificPrintCapability. Reading that last one
 * runs ESModelSpecificPrintCapability's setup, which in turn runs ESPjPrintCapability's. So the
 * first touch of this class builds three descriptors in a chain, deepest first. The assigner then
 * stores the root, takes the message descriptor and builds an accessor table over eight named
 * properties. Warnings 1591 and 0612 are suppressed.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Static variables
  /// <summary>
  /// The debugger treats this class as non-user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ESPrintCapability {
    #region Extension registration
    /// <summary>
    /// The body is empty, so calling it leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner runs; afterwards, the first message type of this file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__Descriptor;
    /// <summary>
    /// The eight names are matched in order with the message's fields. For example, the fifth,
    /// EsModelSpecificPrintCapability, pairs with the fifth field and the last, PageOrientations,
    /// with the eighth. Reordering the array shifts every later pairing.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once, before the first use of any static member, so the descriptor and table are in
    /// place before callers see them.
    /// </summary>
    static ESPrintCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChdFU1ByaW50Q2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuQmFzZUZ1bmMaGkVTSW1hZ2VMYXlvdXRFbGVtZW50LnByb3RvGh5F" +
          "U0ltYWdlUmVzb2x1dGlvbkVsZW1lbnQucHJvdG8aFUZpbGVUeXBlRWxlbWVu" +
          "dC5wcm90bxokRVNNb2RlbFNwZWNpZmljUHJpbnRDYXBhYmlsaXR5LnByb3Rv" +
          "GiNFU0ltYWdlTGF5b3V0RGlyZWN0aW9uRWxlbWVudC5wcm90bxojRVNQcmlu" +
          "dFBhZ2VPcmllbnRhdGlvbkVsZW1lbnQucHJvdG8iwQQKEUVTUHJpbnRDYXBh" +
          "YmlsaXR5EkUKDWltYWdlX2xheW91dHMYASADKA4yLi5Sb2RlbS5Db21tb24u" +
          "RGVzY3JpcHRvci5FbGVtZW50LkVTSW1hZ2VMYXlvdXQSTQoRaW1hZ2VfcmVz" +
          "b2x1dGlvbnMYAiADKA4yMi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt" +
          "ZW50LkVTSW1hZ2VSZXNvbHV0aW9uEhYKDm1heF9jb3B5X2NvdW50GAMgASgF" +
          "EkcKFHByaW50YWJsZV9maWxlX3R5cGVzGAQgAygOMikuUm9kZW0uQ29tbW9u" +
          "LkRlc2NyaXB0b3IuRWxlbWVudC5GaWxlVHlwZRJsCiJlc19tb2RlbF9zcGVj" +
          "aWZpY19wcmludF9jYXBhYmlsaXR5GAUgASgLMkAuUm9kZW0uQ29tbW9uLkRl" +
          "c2NyaXB0b3IuQmFzZUZ1bmMuRVNNb2RlbFNwZWNpZmljUHJpbnRDYXBhYmls" +
          "aXR5EhkKEXNlcmlhbGl6YWJsZV9kYXRhGAYgASgJElgKF2ltYWdlX2xheW91" +
          "dF9kaXJlY3Rpb25zGAcgAygOMjcuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3Iu" +
          "RWxlbWVudC5FU0ltYWdlTGF5b3V0RGlyZWN0aW9uElIKEXBhZ2Vfb3JpZW50" +
          "YXRpb25zGAggAygOMjcuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVu" +
          "dC5FU1ByaW50UGFnZU9yaWVudGF0aW9uQkUKMGNvbS5icm90aGVyLnBucy5y" +
          "b2RlbS5jb21tb24uZGVzY3JpcHRvci5iYXNlZnVuY0IRRVNQcmludENhcGFi" +
          "aWxpdHk=");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set before the next line because that line reads the root through the Descriptor
        // property.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability, global::Elravo.Common.Descriptor.BaseFunc.ESPrintCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintCapability__Descriptor,
                new string[] { "ImageLayouts", "ImageResolutions", "MaxCopyCount", "PrintableFileTypes", "EsModelSpecificPrintCapability", "SerializableData", "ImageLayoutDirections", "PageOrientations", });
        // A new registry receives this file's registrations and then each dependency's, in the
        // same order as the dependency array below; the assigner returns it to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageLayoutDirectionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPrintPageOrientationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Each dependency's Descriptor property is read here, and that read runs its class's setup
      // first. ESModelSpecificPrintCapability.Descriptor is therefore complete, along with
      // ESPjPrintCapability's, before this file is linked. The array must correspond to the
      // imports recorded in descriptorData.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.ESImageLayoutElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESImageResolutionElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, 
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESImageLayoutDirectionElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPrintPageOrientationElement.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
