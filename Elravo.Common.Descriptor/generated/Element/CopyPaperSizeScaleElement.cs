// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.CopyPaperSizeScale (its CopyPaperSizeScaleElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class CopyPaperSizeScaleElement {

    /// <summary>
    /// Empty, so it never changes the registry it is given, including the one created inside the
    /// assigner.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Null before type initialization finishes. The assigner is its only writer, and it writes
    /// exactly once.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Returns whatever the assigner stored. The static constructor always runs before this getter,
    /// so no extra initialization check is needed.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs before any static member is used, and the runtime makes concurrent first callers wait.
    /// If it throws, every later use of the class throws TypeInitializationException.
    /// </summary>
    static CopyPaperSizeScaleElement() {
      // The many short literals are joined by string.Concat into one Base64 text before decoding.
      // Only the joined text needs a valid length and padding, so the split points carry no
      // meaning. Editing a single literal shifts every decoded byte after it, and can break
      // decoding with a FormatException raised from this constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9Db3B5UGFwZXJTaXplU2NhbGVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21t", 
            "b24uRGVzY3JpcHRvci5FbGVtZW50KpIJChJDb3B5UGFwZXJTaXplU2NhbGUS", 
            "JAogUEFQRVJTSVpFU0NBTEVfMTk4XzRUSU1FUzZfVE9fQTQQARIoCiRQQVBF", 
            "UlNJWkVTQ0FMRV8xODZfNFRJTUVTNl9UT19MRVRURVIQAhIfChtQQVBFUlNJ", 
            "WkVTQ0FMRV8xNDFfQTVfVE9fQTQQAxIWChJQQVBFUlNJWkVTQ0FMRV8xMDAQ", 
            "BBIiCh5QQVBFUlNJWkVTQ0FMRV85N19MRVRURVJfVE9fQTQQBRIiCh5QQVBF", 
            "UlNJWkVTQ0FMRV85M19BNF9UT19MRVRURVIQBhIeChpQQVBFUlNJWkVTQ0FM", 
            "RV82OV9BNF9UT19BNRAHEiMKH1BBUEVSU0laRVNDQUxFXzQ3X0E0X1RPXzRU", 
            "SU1FUzYQCBInCiNQQVBFUlNJWkVTQ0FMRV80Nl9MRVRURVJfVE9fNFRJTUVT", 
            "NhAJEiMKH1BBUEVSU0laRVNDQUxFXzI0MF9QSE9UT0xfVE9fQTQQChIjCh9Q", 
            "QVBFUlNJWkVTQ0FMRV8yMDRfSEFHQUtJX1RPX0E0EAwSHwobUEFQRVJTSVpF", 
            "U0NBTEVfMTQxX0E0X1RPX0EzEA0SJwojUEFQRVJTSVpFU0NBTEVfMTMwX0xF", 
            "VFRFUl9UT19MZWRnZXIQDhIfChtQQVBFUlNJWkVTQ0FMRV8xMjNfQTRfVE9f", 
            "QjQQDxIfChtQQVBFUlNJWkVTQ0FMRV8xMjNfQTVfVE9fQjUQEBIfChtQQVBF", 
            "UlNJWkVTQ0FMRV8xMTVfQjRfVE9fQTMQERIfChtQQVBFUlNJWkVTQ0FMRV8x", 
            "MTVfQjVfVE9fQTQQEhIqCiZQQVBFUlNJWkVTQ0FMRV8xMDRfRVhFQ1VUSVZF", 
            "X1RPX0xFVFRFUhAUEh4KGlBBUEVSU0laRVNDQUxFXzg2X0EzX1RPX0I0EBUS", 
            "HgoaUEFQRVJTSVpFU0NBTEVfODZfQTRfVE9fQjUQFhIpCiVQQVBFUlNJWkVT", 
            "Q0FMRV84NV9MRVRURVJfVE9fRVhFQ1VUSVZFEBcSIQodUEFQRVJTSVpFU0NB", 
            "TEVfODNfTEVHQUxfVE9fQTQQGBIeChpQQVBFUlNJWkVTQ0FMRV84MV9CNF9U", 
            "T19BNBAZEh4KGlBBUEVSU0laRVNDQUxFXzgxX0I1X1RPX0E1EBoSJQohUEFQ", 
            "RVJTSVpFU0NBTEVfNzhfTEVHQUxfVE9fTEVUVEVSEBsSFQoRUEFQRVJTSVpF", 
            "U0NBTEVfNzgQHBIeChpQQVBFUlNJWkVTQ0FMRV82OV9BM19UT19BNBAdEh4K", 
            "GlBBUEVSU0laRVNDQUxFXzY5X0I0X1RPX0I1EB4SJgoiUEFQRVJTSVpFU0NB", 
            "TEVfNjRfTEVER0VSX1RPX0xldHRlchAfEiIKHlBBUEVSU0laRVNDQUxFXzQ2", 
            "X0E0X1RPX0hBR0FLSRAgEiEKHVBBUEVSU0laRVNDQUxFXzQwX0E0X1RfUEhP", 
            "VE9MECESJwojUEFQRVJTSVpFU0NBTEVfMTEzX1BIT1RPTF9UT19IQUdBS0kQ", 
            "IhIVChFQQVBFUlNJWkVTQ0FMRV84MxAj"));
      // The delegate type lets the build hand the finished root back without this class calling
      // the build a second time.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned inside the callback, so the field is set by the time
        // InternalBuildGeneratedFileFrom returns.
        descriptor = root;
        // A new, empty registry is created here and is never shared with other classes.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Passes the new registry through the same method callers use, which adds nothing.
        RegisterAllExtensions(registry);
        // The registry is returned to the build. Because nothing was registered, it carries no
        // extensions.
        return registry;
      };
      // Takes the decoded bytes, an empty array of dependency descriptors, and the assigner. The
      // assigner receives the result before this call returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
