// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.ScanDataTransferMode (its ScanDataTransferModeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanDataTransferModeElement {

    /// <summary>
    /// Nothing is registered here, so every registry passed in comes back exactly as it arrived.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this from outside the class first runs the static constructor. That constructor sets
    /// descriptor through the assigner, so callers get the built file rather than null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Decodes the Base64 chunks, which are joined in order, into one byte array and passes it to
    /// the library. The library parses it and calls the assigner with the finished FileDescriptor.
    /// </summary>
    static ScanDataTransferModeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTY2FuRGF0YVRyYW5zZmVyTW9kZUVsZW1lbnQucHJvdG8SH1JvZGVtLkNv", 
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQqeQoUU2NhbkRhdGFUcmFuc2Zlck1v", 
            "ZGUSFwoTVFJBTlNGRVJNT0RFX05BVElWRRABEhcKE1RSQU5TRkVSTU9ERV9N", 
            "RU1PUlkQAhIVChFUUkFOU0ZFUk1PREVfRklMRRADEhgKFFRSQU5TRkVSTU9E", 
            "RV9VTktOT1dOEAQ="));
      // The library calls this delegate once, with the built root. It saves the root and hands
      // back an extension registry that RegisterAllExtensions leaves empty.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are supplied, so the file is built on its own. A decoding or
      // build error here leaves the class unusable for the rest of the process.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
