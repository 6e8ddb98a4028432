// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyEnlargeReduceType (its CopyEnlargeReduceTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyEnlargeReduceTypeElement {

    /// <summary>
    /// The body is empty, so the registry that the assigner below passes in gets no entries. Add
    /// registrations here only if the descriptor gains extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Holds null until the build in the static constructor calls the assigner, which stores the
    /// root. No other code writes it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// The runtime runs this once, before the first use of Descriptor or RegisterAllExtensions, and
    /// other threads wait until it finishes. An exception here, such as a FormatException from bad
    /// Base64, comes out as TypeInitializationException and leaves the class unusable.
    /// </summary>
    static CopyEnlargeReduceTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJDb3B5RW5sYXJnZVJlZHVjZVR5cGVFbGVtZW50LnByb3RvEh9Sb2RlbS5D", 
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50KocBChVDb3B5RW5sYXJnZVJlZHVj", 
            "ZVR5cGUSHwobQ09QWUVOTEFSR0VSRURVQ0VUWVBFX1JBVElPEAESIwofQ09Q", 
            "WUVOTEFSR0VSRURVQ0VUWVBFX0ZJVFRPUEFHRRACEigKJENPUFlFTkxBUkdF", 
            "UkVEVUNFVFlQRV9QQVBFUlNJWkVTQ0FMRRAD"));
      // The build calls this delegate with the finished descriptor. So the field is set before the
      // constructor returns, not after.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
