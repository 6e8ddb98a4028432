/*
 * Produces the protobuf file descriptor for the CopyNumCopiesCapability message, with Items and
 * DefaultValue fields, and stores it with its accessor table in static fields. Unlike the
 * neighbouring capability files, its one dependency is CopyValueRange from this same Proto
 * namespace rather than an element file. The value-range descriptor is therefore built first, and
 * its extensions are chained into the registry. The assigner runs inside
 * InternalBuildGeneratedFileFrom, before the static constructor returns.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyNumCopiesCapability {
    #region Static variables
    /// <summary>
    /// Set by the assigner to the first message type in the built file; it stays null until then.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyNumCopiesCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyNumCopiesCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    /// <summary>
    /// Callers receive the root descriptor assigned by the callback; the static constructor runs
    /// before the first read, so the value is in place by then.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return CopyNumCopiesCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyNumCopiesCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1Db3B5TnVtQ29waWVzQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuQmFzZUZ1bmMaFENvcHlWYWx1ZVJhbmdlLnByb3RvInEK",
            "F0NvcHlOdW1Db3BpZXNDYXBhYmlsaXR5Ej8KBWl0ZW1zGAEgASgLMjAuUm9k",
            "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuQ29weVZhbHVlUmFuZ2US",
            "FQoNZGVmYXVsdF92YWx1ZRgCIAEoBUJLCjBjb20uYnJvdGhlci5wbnMucm9k",
            "ZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCF0NvcHlOdW1Db3BpZXND",
            "YXBhYmlsaXR5"));
      // The library passes in the finished root descriptor; the assigner must store it before
      // reading Descriptor, which returns the stored field.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyNumCopiesCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyNumCopiesCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyNumCopiesCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyNumCopiesCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Chains the value-range file's extensions into this registry, matching the dependency
        // passed to the build below.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
