/*
 * Builds, once per process, the Protocol Buffers file descriptor for the CopyValidationGroup
 * message and the reflection accessor table that links its four fields to properties of the
 * message class. The static constructor turns an embedded base64 descriptor into bytes and passes
 * them, with the descriptors of the four validation files it depends on, to the runtime. The
 * runtime then calls the assigner delegate, which stores the built results in the static fields.
 * The runtime runs the static constructor before any static member is first used, so Descriptor
 * and the internal fields are filled by the time callers see them. Warnings 1591 (missing XML doc)
 * and 0612 (obsolete use) are disabled for these declarations.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class CopyValidationGroup {
    #region Static variables
    /// <summary>
    /// Descriptor of the single message type this file relies on; it is set inside the assigner and
    /// is not read-only.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__Descriptor;
    /// <summary>
    /// Maps each field of the message, in descriptor order, to the matching property on the message
    /// and builder types, for reflection-based access.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup, global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Has an empty body, so this file adds no extensions to a registry; the assigner still calls
    /// it so the registry setup keeps the same pattern across files.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static CopyValidationGroup() {
      // The serialized descriptor is split across string literals only to keep the lines short;
      // Concat joins them before the base64 bytes are read.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChlDb3B5VmFsaWRhdGlvbkdyb3VwLnByb3RvEiBSb2RlbS5Db21tb24uRGVz",
          "Y3JpcHRvci5CYXNlRnVuYxomQ29weUxheW91dEFuZFBhcGVyU2l6ZVZhbGlk",
          "YXRpb24ucHJvdG8aKkNvcHlMYXlvdXRBbmRFbmxhcmdlUmVkdWNlVmFsaWRh",
          "dGlvbi5wcm90bxomQ29weUxheW91dEFuZE51bUNvcGllc1ZhbGlkYXRpb24u",
          "cHJvdG8aLkNvcHlMYXlvdXRBbmRMYXlvdXRPcmllbnRhdGlvblZhbGlkYXRp",
          "b24ucHJvdG8i5QMKE0NvcHlWYWxpZGF0aW9uR3JvdXASbAogbGF5b3V0X2Fu",
          "ZF9wYXBlcl9zaXplX3ZhbGlkYXRpb24YASABKAsyQi5Sb2RlbS5Db21tb24u",
          "RGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5TGF5b3V0QW5kUGFwZXJTaXplVmFs",
          "aWRhdGlvbhJ0CiRsYXlvdXRfYW5kX2VubGFyZ2VfcmVkdWNlX3ZhbGlkYXRp",
          "b24YAiABKAsyRi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYy5D",
          "b3B5TGF5b3V0QW5kRW5sYXJnZVJlZHVjZVZhbGlkYXRpb24SbAogbGF5b3V0",
          "X2FuZF9udW1fY29waWVzX3ZhbGlkYXRpb24YAyABKAsyQi5Sb2RlbS5Db21t",
          "b24uRGVzY3JpcHRvci5CYXNlRnVuYy5Db3B5TGF5b3V0QW5kTnVtQ29waWVz",
          "VmFsaWRhdGlvbhJ8CihsYXlvdXRfYW5kX2xheW91dF9vcmllbnRhdGlvbl92",
          "YWxpZGF0aW9uGAQgASgLMkouUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFz",
          "ZUZ1bmMuQ29weUxheW91dEFuZExheW91dE9yaWVudGF0aW9uVmFsaWRhdGlv",
          "bkJHCjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3Iu",
          "YmFzZWZ1bmNCE0NvcHlWYWxpZGF0aW9uR3JvdXA="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first message type declared in the descriptor bytes.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__Descriptor = Descriptor.MessageTypes[0];
        // Names are paired with fields by position, so reordering this array would bind properties
        // to the wrong fields.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup, global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__Descriptor,
                new string[] { "LayoutAndPaperSizeValidation", "LayoutAndEnlargeReduceValidation", "LayoutAndNumCopiesValidation", "LayoutAndLayoutOrientationValidation", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Extensions from each dependency file go into the same registry that is handed back to
        // the runtime.
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndPaperSizeValidation.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndEnlargeReduceValidation.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndNumCopiesValidation.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndLayoutOrientationValidation.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so the referenced message types already exist when this file is built.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndPaperSizeValidation.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndEnlargeReduceValidation.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndNumCopiesValidation.Descriptor, global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndLayoutOrientationValidation.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
