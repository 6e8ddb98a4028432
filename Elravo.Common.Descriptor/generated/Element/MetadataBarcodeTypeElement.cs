// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.MetadataBarcodeType (its MetadataBarcodeTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class MetadataBarcodeTypeElement {

    /// <summary>
    /// Has an empty body: nothing is added to the registry, so callers and the assigner below get
    /// an unchanged registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this property triggers the static constructor first, so it returns the descriptor
    /// that the assigner stored, not an unset field.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static MetadataBarcodeTypeElement() {
      // The base64 text is joined and decoded into the descriptor bytes that are passed to the
      // library builder below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBNZXRhZGF0YUJhcmNvZGVUeXBlRWxlbWVudC5wcm90bxIfUm9kZW0uQ29t", 
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudCrNAQoTTWV0YWRhdGFCYXJjb2RlVHlw", 
            "ZRIQCgxVTktOT1dOX1RZUEUQABIKCgZDT0RFMzkQARILCgdDT0RFMTI4EAIS", 
            "CwoHQ09EQUJBUhADEgkKBVVQQ19FEAQSDwoLRUFOMTNfSkFOMTMQBRIKCgZR", 
            "UkNPREUQBhIKCgZQREY0MTcQBxILCgdHUzFfMTI4EAgSCQoFVVBDX0EQCRIN", 
            "CglFQU44X0pBTjgQChIKCgZDT0RFOTMQCxIOCgpEQVRBTUFUUklYEAwSBwoD", 
            "SVRGEA0="));
      // Stores the built root for the Descriptor property, then gives the library a registry that
      // stays empty because this file declares no extensions.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The descriptor is built from these bytes alone, with no dependency descriptors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
