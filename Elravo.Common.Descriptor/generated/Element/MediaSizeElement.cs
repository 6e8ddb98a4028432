// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.MediaSize (its MediaSizeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class MediaSizeElement {

    /// <summary>
    /// Reconstructs the protobuf file descriptor for the MediaSize enum's schema and makes it
    /// available through Descriptor. The first touch of the class runs the static constructor,
    /// which decodes a base64 payload into serialized descriptor bytes. It then passes those bytes,
    /// with an empty dependency list, to the library's file builder. The builder calls the assigner
    /// with the finished root descriptor. The assigner saves it to the static field and returns a
    /// new extension registry, which stays empty because RegisterAllExtensions registers nothing.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Stays unassigned until the builder reaches the assigner callback, and is never reassigned
    /// afterwards.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      // Static member access guarantees the static constructor has completed before this getter
      // returns, so the field holds the built descriptor.
      get { return descriptor; }
    }

    /// <summary>
    /// The runtime runs this static constructor once per application domain, on first use of the
    /// class. An exception thrown here leaves the class unusable for the rest of the process.
    /// </summary>
    static MediaSizeElement() {
      // The many literals are joined into one string before decoding. The split points between
      // them are therefore arbitrary, and any edit must keep the joined text valid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZNZWRpYVNpemVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVzY3Jp", 
            "cHRvci5FbGVtZW50KpQMCglNZWRpYVNpemUSFQoRTUVESUFTSVpFX1VOS05P", 
            "V04QABIUChBNRURJQVNJWkVfSVNPX0EwEAESFAoQTUVESUFTSVpFX0lTT19B", 
            "MRACEhQKEE1FRElBU0laRV9JU09fQTIQAxIUChBNRURJQVNJWkVfSVNPX0Ez", 
            "EAQSFAoQTUVESUFTSVpFX0lTT19BNBAFEhQKEE1FRElBU0laRV9JU09fQTUQ", 
            "BhIUChBNRURJQVNJWkVfSVNPX0E2EAcSFAoQTUVESUFTSVpFX0lTT19BNxAI", 
            "EhQKEE1FRElBU0laRV9JU09fQTgQCRIUChBNRURJQVNJWkVfSVNPX0E5EAoS", 
            "FQoRTUVESUFTSVpFX0lTT19BMTAQCxIVChFNRURJQVNJWkVfSVNPXzJBMBAM", 
            "EhUKEU1FRElBU0laRV9JU09fNEEwEA0SFAoQTUVESUFTSVpFX0lTT19CMBAO", 
            "EhQKEE1FRElBU0laRV9JU09fQjEQDxIUChBNRURJQVNJWkVfSVNPX0IyEBAS", 
            "FAoQTUVESUFTSVpFX0lTT19CMxAREhQKEE1FRElBU0laRV9JU09fQjQQEhIU", 
            "ChBNRURJQVNJWkVfSVNPX0I1EBMSFAoQTUVESUFTSVpFX0lTT19CNhAUEhQK", 
            "EE1FRElBU0laRV9JU09fQjcQFRIUChBNRURJQVNJWkVfSVNPX0I4EBYSFAoQ", 
            "TUVESUFTSVpFX0lTT19CORAXEhUKEU1FRElBU0laRV9JU09fQjEwEBgSFAoQ", 
            "TUVESUFTSVpFX0pJU19CMBAZEhQKEE1FRElBU0laRV9KSVNfQjEQGhIUChBN", 
            "RURJQVNJWkVfSklTX0IyEBsSFAoQTUVESUFTSVpFX0pJU19CMxAcEhQKEE1F", 
            "RElBU0laRV9KSVNfQjQQHRIUChBNRURJQVNJWkVfSklTX0I1EB4SFAoQTUVE", 
            "SUFTSVpFX0pJU19CNhAfEhQKEE1FRElBU0laRV9KSVNfQjcQIBIUChBNRURJ", 
            "QVNJWkVfSklTX0I4ECESFAoQTUVESUFTSVpFX0pJU19CORAiEhUKEU1FRElB", 
            "U0laRV9KSVNfQjEwECMSFAoQTUVESUFTSVpFX0lTT19DMBAkEhQKEE1FRElB", 
            "U0laRV9JU09fQzEQJRIUChBNRURJQVNJWkVfSVNPX0MyECYSFAoQTUVESUFT", 
            "SVpFX0lTT19DMxAnEhQKEE1FRElBU0laRV9JU09fQzQQKBIUChBNRURJQVNJ", 
            "WkVfSVNPX0M1ECkSFAoQTUVESUFTSVpFX0lTT19DNhAqEhQKEE1FRElBU0la", 
            "RV9JU09fQzcQKxIUChBNRURJQVNJWkVfSVNPX0M4ECwSFAoQTUVESUFTSVpF", 
            "X0lTT19DORAtEhUKEU1FRElBU0laRV9JU09fQzEwEC4SFwoTTUVESUFTSVpF", 
            "X05BX0xFVFRFUhAvEhYKEk1FRElBU0laRV9OQV9MRUdBTBAwEhcKE01FRElB", 
            "U0laRV9OQV9MRURHRVIQMRIaChZNRURJQVNJWkVfTkFfRVhFQ1VUSVZFEDIS", 
            "GgoWTUVESUFTSVpFX05BX1NUQVRFTUVOVBAzEhcKE01FRElBU0laRV9OQV9Q", 
            "SE9UT0wQNBIYChRNRURJQVNJWkVfTkFfUEhPVE8yTBA1EhkKFU1FRElBU0la", 
            "RV9OQV9JTkRFWDR4NhA2EhgKFE1FRElBU0laRV9OQV9NT05BUkNIEDcSIQod", 
            "TUVESUFTSVpFX09USEVSX01FVFJJQ1NfRk9MSU8QOBIbChdNRURJQVNJWkVf", 
            "QlVTSU5FU1NfQ0FSRBA5EhcKE01FRElBU0laRV9KUF9IQUdBS0kQOhIWChJN", 
            "RURJQVNJWkVfSlBfQ0hPVTMQOxIVChFNRURJQVNJWkVfSlBfWU9VNBA8EhMK", 
            "D01FRElBU0laRV9MQUJFTBA9EhQKEE1FRElBU0laRV9DVVNUT00QPhIbChdN", 
            "RURJQVNJWkVfTUVYSUNBTl9MRUdBTBA/EhkKFU1FRElBU0laRV9JTkRJQV9M", 
            "RUdBTBBAEg4KClBvc3RjYXJkRWoQQRIRCg1TaXplX0xfOTB4MTMwEEI="));
      // Invoked by the library once the bytes are parsed and cross-linked, with the root file
      // descriptor as its argument.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // An extension registry is always created and returned, even though this method adds
        // nothing to it.
        RegisterAllExtensions(registry);
        return registry;
      };
      // Supplying no dependency descriptors means every type named in the bytes must be defined
      // within them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
