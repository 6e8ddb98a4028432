// Descriptor holder for the existing enum Elravo.Common.Descriptor.Element.DataControlPhoneBookType (its DataControlPhoneBookTypeElement.proto is embedded nowhere), in the style of the other 031 holders.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DataControlPhoneBookTypeElement {

    /// <summary>
    /// Nothing to register. The assigner still calls this so that it returns a registry, and that
    /// registry is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Holds the built descriptor. It is assigned inside the assigner callback only.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs before the first use of this class. It builds the FileDescriptor from the decoded bytes
    /// and passes no dependencies.
    /// </summary>
    static DataControlPhoneBookTypeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVEYXRhQ29udHJvbFBob25lQm9va1R5cGVFbGVtZW50LnByb3RvEh9Sb2Rl", 
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50Kj0KGERhdGFDb250cm9sUGhv", 
            "bmVCb29rVHlwZRINCglPTkVfVE9VQ0gQABIJCgVTUEVFRBABEgcKA0FMTBAC"));
      // The runtime calls this delegate once the bytes are parsed. Storing root makes Descriptor
      // return the built descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // With no dependency descriptors passed in, this holder initializes independently of the
      // others.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
