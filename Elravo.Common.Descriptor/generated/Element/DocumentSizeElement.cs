// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.DocumentSize (its DocumentSizeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DocumentSizeElement {

    /// <summary>
    /// No extensions are registered, and the registry built in the assigner stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Assigned only in the assigner. Reads made before static construction ends would see null.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once. The long Base64 text is split across many string literals and joined before
    /// decoding, so a single bad character anywhere makes FromBase64String throw, and the class
    /// then stays unusable for the rest of the process.
    /// </summary>
    static DocumentSizeElement() {
      // Changing any of these pieces changes the serialized descriptor the runtime parses, so they
      // have to stay exactly in sync with one another.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlEb2N1bWVudFNpemVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50Kp8HCgxEb2N1bWVudFNpemUSCgoGQ1VTVE9NEAAS", 
            "CgoGSVNPX0EwEAESCgoGSVNPX0ExEAISCgoGSVNPX0EyEAMSCgoGSVNPX0Ez", 
            "EAQSCgoGSVNPX0E0EAUSCgoGSVNPX0E1EAYSCgoGSVNPX0E2EAcSCgoGSVNP", 
            "X0E3EAgSCgoGSVNPX0E4EAkSCgoGSVNPX0E5EAoSCwoHSVNPX0ExMBALEgsK", 
            "B0lTT18yQTAQDBILCgdJU09fNEEwEA0SCgoGSVNPX0IwEA4SCgoGSVNPX0Ix", 
            "EA8SCgoGSVNPX0IyEBASCgoGSVNPX0IzEBESCgoGSVNPX0I0EBISCgoGSVNP", 
            "X0I1EBMSCgoGSVNPX0I2EBQSCgoGSVNPX0I3EBUSCgoGSVNPX0I4EBYSCgoG", 
            "SVNPX0I5EBcSCwoHSVNPX0IxMBAYEgoKBkpJU19CMBAZEgoKBkpJU19CMRAa", 
            "EgoKBkpJU19CMhAbEgoKBkpJU19CMxAcEgoKBkpJU19CNBAdEgoKBkpJU19C", 
            "NRAeEgoKBkpJU19CNhAfEgoKBkpJU19CNxAgEgoKBkpJU19COBAhEgoKBkpJ", 
            "U19CORAiEgsKB0pJU19CMTAQIxIKCgZJU09fQzAQJBIKCgZJU09fQzEQJRIK", 
            "CgZJU09fQzIQJhIKCgZJU09fQzMQJxIKCgZJU09fQzQQKBIKCgZJU09fQzUQ", 
            "KRIKCgZJU09fQzYQKhIKCgZJU09fQzcQKxIKCgZJU09fQzgQLBIKCgZJU09f", 
            "QzkQLRILCgdJU09fQzEwEC4SDQoJTkFfTEVUVEVSEC8SDAoITkFfTEVHQUwQ", 
            "MBINCglOQV9MRURHRVIQMRIQCgxOQV9FWEVDVVRJVkUQMhIMCghOQV9GT0xJ", 
            "TxAzEhAKDE5BX1NUQVRFTUVOVBA0Eg4KCk5BX1BIT1RPX0wQNRIPCgtOQV9Q", 
            "SE9UT18yTBA2EhEKDUJVU0lORVNTX0NBUkQQOBIKCgZIQUdBS0kQORIJCgVQ", 
            "SE9UTxA6EhAKDElOREVYQ0FSRDV4OBA7Eg0KCVBPU1RDQVJEMhA9Eg4KCkJD", 
            "QVJEOTBYNjAQPhIQCgxNRVhJQ0FOTEVHQUwQPxIOCgpJTkRJQUxFR0FMEEAS", 
            "FAoQTE9OR1BBUEVSX05BUlJPVxBBEhIKDkxPTkdQQVBFUl9XSURFEEISDAoI", 
            "TG9uZ0xvbmcQQxIPCgtNYXhMb25nTG9uZxBEEhAKDFNJWkVfT1BUSU1VTRBF"));
      // The runtime hands over the built root here, and storing it is what publishes it through
      // Descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Built with an empty dependency array, so nothing else has to be initialized before this
      // descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
