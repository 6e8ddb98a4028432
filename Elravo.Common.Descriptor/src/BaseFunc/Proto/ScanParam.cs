/*
 * Builds the protobuf file descriptor for the ScanParam message, whose fields refer to types
 * declared in eight other descriptor files under Elravo.Common.Descriptor.Element. The static
 * constructor reads each of those files' Descriptor properties, which runs their own static
 * constructors first. It then passes them, together with the decoded bytes, to the library. In the
 * assigner callback, the code stores the root, caches the message descriptor and its field
 * accessor table, and returns a registry filled by this file and by all eight imported files.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanParam {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #region Nested types
    /// <summary>
    /// Cached descriptor of the ScanParam message, read by the message type and null until the
    /// assigner has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__Descriptor;
    /// <summary>
    /// Accessor table binding eleven property names, from Resolution to IsPushScan, to the
    /// descriptor's fields by position.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanParam, global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__FieldAccessorTable;
    #endregion
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once per application domain, before the first access to Descriptor or either internal
    /// field.
    /// </summary>
    static ScanParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg9TY2FuUGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJh",
            "c2VGdW5jGhdSZXNvbHV0aW9uRWxlbWVudC5wcm90bxoaU2NhbkNvbG9yVHlw",
            "ZUVsZW1lbnQucHJvdG8aGVNjYW5Eb2N1bWVudEVsZW1lbnQucHJvdG8aFVNj",
            "YW5BcmVhRWxlbWVudC5wcm90bxoTRHVwbGV4RWxlbWVudC5wcm90bxocU2Nh",
            "blBhcGVyU291cmNlRWxlbWVudC5wcm90bxojU2NhbkltYWdlUXVhbGl0eU9w",
            "dGlvbkVsZW1lbnQucHJvdG8aH1NjYW5BZHZhbmNlZE9wdGlvbkVsZW1lbnQu",
            "cHJvdG8iyAUKCVNjYW5QYXJhbRI/CgpyZXNvbHV0aW9uGAEgASgLMisuUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SZXNvbHV0aW9uElcKD3Nj",
            "YW5fY29sb3JfdHlwZRgCIAEoDjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkVsZW1lbnQuU2NhbkNvbG9yVHlwZToOQ09MT1JUWVBFX0FVVE8SRAoNc2Nh",
            "bl9kb2N1bWVudBgDIAIoCzItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs",
            "ZW1lbnQuU2NhbkRvY3VtZW50EjwKCXNjYW5fYXJlYRgEIAEoCzIpLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFyZWESQAoGZHVwbGV4",
            "GAUgASgOMicuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5EdXBs",
            "ZXg6B1NJTVBMRVgSFQoKc2Nhbl9wYWdlcxgGIAEoBToBMBJdChFzY2FuX3Bh",
            "cGVyX3NvdXJjZRgHIAEoDjIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs",
            "ZW1lbnQuU2NhblBhcGVyU291cmNlOhBQQVBFUlNPVVJDRV9BVVRPEloKGXNj",
            "YW5faW1hZ2VfcXVhbGl0eV9vcHRpb24YCCABKAsyNy5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FbGVtZW50LlNjYW5JbWFnZVF1YWxpdHlPcHRpb24SUwoW",
            "c2Nhbl9hZHZhbmNlZF9zZXR0aW5ncxgJIAEoCzIzLlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFkdmFuY2VkT3B0aW9uEhcKCHRpbWVf",
            "b3V0GAogASgDOgU2MDAwMBIbCgxpc19wdXNoX3NjYW4YCyABKAg6BWZhbHNl",
            "Qj0KMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5i",
            "YXNlZnVuY0IJU2NhblBhcmFt"));
      // The library invokes this after it has built the descriptor and linked it to its
      // dependencies. The callback has to set descriptor before anything reads Descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads Descriptor, so it depends on the assignment on the line above; takes the file's
        // first message type.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__Descriptor = Descriptor.MessageTypes[0];
        // The names are matched to fields by position, so their order has to follow the field
        // order in the descriptor data. Otherwise a property would be bound to the wrong field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanParam, global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanParam__Descriptor,
                new string[] { "Resolution", "ScanColorType", "ScanDocument", "ScanArea", "Duplex", "ScanPages", "ScanPaperSource", "ScanImageQualityOption", "ScanAdvancedSettings", "TimeOut", "IsPushScan", });
        // A new registry for each build, collecting extensions from this file and from every file
        // it imports.
        pb::ExtensionRegistry registry = global::Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Each imported file adds its own extensions here; these eight calls cover the same files
        // as the dependency array passed below.
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanColorTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanDocumentElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanAreaElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DuplexElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanPaperSourceElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanImageQualityOptionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanAdvancedOptionElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The library checks this array against the import list recorded in the descriptor data, so
      // its eight entries must match that list in count and order. Evaluating each Descriptor here
      // also forces that file to be built before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanColorTypeElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanDocumentElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanAreaElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.DuplexElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanPaperSourceElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanImageQualityOptionElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.ScanAdvancedOptionElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
