// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.DataControlDialAddressType (its DataControlDialAddressTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DataControlDialAddressTypeElement {

    /// <summary>
    /// Left empty. Calling it from the assigner still yields a valid registry with no entries.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Set exactly once, from the root the runtime passes to the assigner.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Static constructor. It decodes the embedded serialized descriptor and asks the runtime to
    /// build it, and that build fills in descriptor through the assigner.
    /// </summary>
    static DataControlDialAddressTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CidEYXRhQ29udHJvbERpYWxBZGRyZXNzVHlwZUVsZW1lbnQucHJvdG8SH1Jv", 
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQqPwoaRGF0YUNvbnRyb2xE", 
            "aWFsQWRkcmVzc1R5cGUSDwoLRElBTF9OVU1CRVIQABIQCgxNQUlMX0FERFJF", 
            "U1MQAQ=="));
      // Invoked by InternalBuildGeneratedFileFrom after it parses the bytes. Until then,
      // Descriptor returns null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array tells the runtime that this descriptor imports nothing, so nothing else
      // has to be initialized first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
