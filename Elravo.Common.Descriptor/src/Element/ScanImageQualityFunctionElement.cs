/*
 * Builds a protocol buffer file descriptor when the class is first used, by decoding an embedded
 * base64 serialised descriptor. The static constructor passes the bytes, an empty dependency list
 * and an assigner delegate to the library, which calls the delegate with the built root; the
 * delegate stores it for the Descriptor property and returns an extension registry with no
 * extensions in it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanImageQualityFunctionElement {
    #region Extension registration
    /// <summary>
    /// Adds nothing, since this descriptor declares no extensions; callers may still call it like
    /// the same method on other descriptor classes.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    /// <summary>
    /// Set only by the assigner inside the static constructor, which runs before the first access.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ScanImageQualityFunctionElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVTY2FuSW1hZ2VRdWFsaXR5RnVuY3Rpb25FbGVtZW50LnByb3RvEh9Sb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50KsEDChhTY2FuSW1hZ2VRdWFs",
            "aXR5RnVuY3Rpb24SHAoYSU1BR0VRVUFMSVRZRlVOQ19VTktOT1dOEAESJgoi",
            "SU1BR0VRVUFMSVRZRlVOQ19BREpVU1RfQlJJR0hUTkVTUxACEiQKIElNQUdF",
            "UVVBTElUWUZVTkNfQURKVVNUX0NPTlRSQVNUEAMSKwonSU1BR0VRVUFMSVRZ",
            "RlVOQ19BVVRPX0FESlVTVF9CUklHSFRORVNTEAQSKwonSU1BR0VRVUFMSVRZ",
            "RlVOQ19BVVRPX0FESlVTVF9DT0xPUl9UT05FEAUSNQoxSU1BR0VRVUFMSVRZ",
            "RlVOQ19BREpVU1RfQkxBQ0tfQU5EX1dISVRFX1RIUkVTSE9MRBAGEjoKNklN",
            "QUdFUVVBTElUWUZVTkNfQVVUT19BREpVU1RfQkxBQ0tfQU5EX1dISVRFX1RI",
            "UkVTSE9MRBAHEiUKIUlNQUdFUVVBTElUWUZVTkNfQURKVVNUX0hJR0hMSUdI",
            "VBAIEiIKHklNQUdFUVVBTElUWUZVTkNfQURKVVNUX1NIQURPVxAJEiEKHUlN",
            "QUdFUVVBTElUWUZVTkNfQURKVVNUX0dBTU1BEApCSwovY29tLmJyb3RoZXIu",
            "cG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmVsZW1lbnRCGFNjYW5JbWFn",
            "ZVF1YWxpdHlGdW5jdGlvbg=="));
      // The library calls this with the built descriptor; storing it here is what makes Descriptor
      // non-null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor depends on no other proto files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
