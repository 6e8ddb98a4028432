/*
 * Builds and holds the Protocol Buffers file descriptor for the CopyCapability message, whose
 * thirteen fields are listed by property name in the accessor table. The static constructor
 * decodes an embedded base64 string into descriptor bytes. It passes them to
 * FileDescriptor.InternalBuildGeneratedFileFrom along with the descriptors of twelve imported
 * files. That call runs the assigner callback, which stores the built file, takes its first
 * message type, builds the reflection accessor table and returns an extension registry filled by
 * this file and each import. The runtime runs the static constructor before any static member is
 * first used, so Descriptor and the two internal fields are set before others read them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using pbw = global::Google.ProtocolBuffers.WireFormat;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Messages
  /// <summary>
  /// Marks the class as non-user code, so the debugger steps over it instead of into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyCapability {
    #region Static variables
    /// <summary>
    /// Message descriptor for CopyCapability, written only by the assigner, which sets it to the
    /// file's first message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__Descriptor;
    /// <summary>
    /// Maps each descriptor field to the message and Builder property whose name sits at the same
    /// position in the assigner's name list, for reflection-style get and set.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__FieldAccessorTable;
    #endregion
    /// <summary>
    /// Backing field for Descriptor, written once inside the assigner after the descriptor bytes
    /// are parsed and linked.
    /// </summary>
    static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Empty, so calling it leaves the registry unchanged, because this file adds no extensions of
    /// its own. The assigner still calls it, just as it calls the same method on each imported
    /// file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Each entry in the dependency array reads an imported file's Descriptor, which runs that
    /// file's static constructor first. So every imported descriptor is fully built before this one
    /// is linked against it.
    /// </summary>
    static CopyCapability() {
      // The concatenated pieces decode into the serialized descriptor. Any change to them alters
      // the parsed file, which must still agree with the property names and the imported
      // descriptors supplied below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChRDb3B5Q2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFz",
            "ZUZ1bmMaHUNvcHlDb2xvck1vZGVDYXBhYmlsaXR5LnByb3RvGh1Db3B5TnVtQ29waWVzQ2FwYWJpbGl0eS5w",
            "cm90bxobQ29weVF1YWxpdHlDYXBhYmlsaXR5LnByb3RvGh1Db3B5UGFwZXJUeXBlQ2FwYWJpbGl0eS5wcm90",
            "bxodQ29weVBhcGVyU2l6ZUNhcGFiaWxpdHkucHJvdG8aIUNvcHlFbmxhcmdlUmVkdWNlQ2FwYWJpbGl0eS5w",
            "cm90bxobQ29weURlbnNpdHlDYXBhYmlsaXR5LnByb3RvGihDb3B5UmVtb3ZlQmFja2dyb3VuZE1vbm9DYXBh",
            "YmlsaXR5LnByb3RvGilDb3B5UmVtb3ZlQmFja2dyb3VuZENvbG9yQ2FwYWJpbGl0eS5wcm90bxoaQ29weUxh",
            "eW91dENhcGFiaWxpdHkucHJvdG8aJUNvcHlMYXlvdXRPcmllbnRhdGlvbkNhcGFiaWxpdHkucHJvdG8aGUNv",
            "cHlWYWxpZGF0aW9uR3JvdXAucHJvdG8ijAkKDkNvcHlDYXBhYmlsaXR5Eg8KB3ZlcnNpb24YASABKAkSWAoV",
            "Y29sb3JfbW9kZV9jYXBhYmlsaXR5GAIgASgLMjkuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMu",
            "Q29weUNvbG9yTW9kZUNhcGFiaWxpdHkSWAoVbnVtX2NvcGllc19jYXBhYmlsaXR5GAMgASgLMjkuUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuQ29weU51bUNvcGllc0NhcGFiaWxpdHkSWAoXY29weV9xdWFs",
            "aXR5X2NhcGFiaWxpdHkYBCABKAsyNy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5UXVh",
            "bGl0eUNhcGFiaWxpdHkSWAoVcGFwZXJfdHlwZV9jYXBhYmlsaXR5GAUgASgLMjkuUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMuQ29weVBhcGVyVHlwZUNhcGFiaWxpdHkSWAoVcGFwZXJfc2l6ZV9jYXBhYmls",
            "aXR5GAYgASgLMjkuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuQ29weVBhcGVyU2l6ZUNhcGFi",
            "aWxpdHkSYAoZZW5sYXJnZV9yZWR1Y2VfY2FwYWJpbGl0eRgHIAEoCzI9LlJvZGVtLkNvbW1vbi5EZXNjcmlw",
            "dG9yLkJhc2VGdW5jLkNvcHlFbmxhcmdlUmVkdWNlQ2FwYWJpbGl0eRJTChJkZW5zaXR5X2NhcGFiaWxpdHkY",
            "CCABKAsyNy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5RGVuc2l0eUNhcGFiaWxpdHkS",
            "bwohcmVtb3ZlX2JhY2tncm91bmRfbW9ub19jYXBhYmlsaXR5GAkgASgLMkQuUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuQmFzZUZ1bmMuQ29weVJlbW92ZUJhY2tncm91bmRNb25vQ2FwYWJpbGl0eRJxCiJyZW1vdmVfYmFj",
            "a2dyb3VuZF9jb2xvcl9jYXBhYmlsaXR5GAogASgLMkUuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1",
            "bmMuQ29weVJlbW92ZUJhY2tncm91bmRDb2xvckNhcGFiaWxpdHkSUQoRbGF5b3V0X2NhcGFiaWxpdHkYCyAB",
            "KAsyNi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5TGF5b3V0Q2FwYWJpbGl0eRJoCh1s",
            "YXlvdXRfb3JpZW50YXRpb25fY2FwYWJpbGl0eRgMIAEoCzJBLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJh",
            "c2VGdW5jLkNvcHlMYXlvdXRPcmllbnRhdGlvbkNhcGFiaWxpdHkSTwoQdmFsaWRhdGlvbl9ncm91cBgNIAEo",
            "CzI1LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkNvcHlWYWxpZGF0aW9uR3JvdXBCQgowY29t",
            "LmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmJhc2VmdW5jQg5Db3B5Q2FwYWJpbGl0eQ=="));
      // The builder calls this callback once the descriptor is parsed and its imports resolved;
      // the registry it returns is the one used for the file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come before the next statement, because the Descriptor getter simply returns this
        // field and would otherwise yield null.
        descriptor = root;
        // Takes the first message type declared in the file as the CopyCapability message.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__Descriptor = Descriptor.MessageTypes[0];
        // Names are matched to descriptor fields by position, so "Version" pairs with the first
        // field, "ColorModeCapability" with the second, and so on. Reordering or inserting a name
        // would bind accessors to the wrong fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyCapability__Descriptor,
                new string[] { "Version", "ColorModeCapability", "NumCopiesCapability", "CopyQualityCapability", "PaperTypeCapability", "PaperSizeCapability", "EnlargeReduceCapability", "DensityCapability", "RemoveBackgroundMonoCapability", "RemoveBackgroundColorCapability", "LayoutCapability", "LayoutOrientationCapability", "ValidationGroup", });
        // A fresh registry per build, returned to the builder after every contributor has added to
        // it.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // One call per imported file, matching the twelve descriptors handed to the builder, so
        // extensions declared in any import are known when this file is used.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyColorModeCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyNumCopiesCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyQualityCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperTypeCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperSizeCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundMonoCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundColorCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutOrientationCapability.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup.RegisterAllExtensions(registry);
        return registry;
      };
      // The builder resolves the imports named in the descriptor bytes against this array, so it
      // must hold the descriptor of each imported file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] { global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyColorModeCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyNumCopiesCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyQualityCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperTypeCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyPaperSizeCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundMonoCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundColorCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutOrientationCapability.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup.Descriptor, }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
