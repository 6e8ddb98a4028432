/*
 * Builds this schema's protobuf file descriptor from embedded serialized bytes when the class is
 * first used, then publishes it through Descriptor. The bytes go to the library builder with an
 * empty dependency list. The builder calls back the assigner, which stores the root and builds a
 * registry through the extension hook, which adds nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanSupportPushScanElement {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Written only by the assigner during static initialization; readers go through Descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor access
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Static constructor
    /// <summary>
    /// Runs once, before first access to any static member.
    /// </summary>
    static ScanSupportPushScanElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CiBTY2FuU3VwcG9ydFB1c2hTY2FuRWxlbWVudC5wcm90bxIfUm9kZW0uQ29t" +
          "bW9uLkRlc2NyaXB0b3IuRWxlbWVudCp9ChNTY2FuU3VwcG9ydFB1c2hTY2Fu" +
          "EhMKD1BVU0hfU0NBTl9JTUFHRRAAEhEKDVBVU0hfU0NBTl9PQ1IQARITCg9Q" +
          "VVNIX1NDQU5fRU1BSUwQAhISCg5QVVNIX1NDQU5fRklMRRADEhUKEVBVU0hf" +
          "U0NBTl9VTktOT1dOEARCRgovY29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1v" +
          "bi5kZXNjcmlwdG9yLmVsZW1lbnRCE1NjYW5TdXBwb3J0UHVzaFNjYW4=");
      // The builder invokes this callback with the finished root, so the field is assigned inside
      // the build call rather than after it returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array declares that this descriptor imports no other schema files.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
