/*
 * Builds, once per process, the Protocol Buffers file descriptor for the CopyValueRange message,
 * whose fields are exposed as Min, Max and ExcludedValue. As in the other descriptor classes, the
 * static constructor passes embedded base64 descriptor bytes to the runtime, and the assigner
 * stores the resulting file descriptor, message descriptor and accessor table in static fields.
 * This file depends on no other descriptor files.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class CopyValueRange {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange, global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static CopyValueRange() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChRDb3B5VmFsdWVSYW5nZS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
          "b3IuQmFzZUZ1bmMiSAoOQ29weVZhbHVlUmFuZ2USDgoDbWluGAEgASgFOgEw",
          "Eg4KA21heBgCIAEoBToBMBIWCg5leGNsdWRlZF92YWx1ZRgDIAMoBUJCCjBj",
          "b20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1",
          "bmNCDkNvcHlWYWx1ZVJhbmdl"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__Descriptor = Descriptor.MessageTypes[0];
        // The three property names must stay in the same order as the message's fields, because
        // the table pairs them by position.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange, global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__Descriptor,
                new string[] { "Min", "Max", "ExcludedValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // No other RegisterAllExtensions calls follow, because there are no dependency files whose
        // extensions would need adding.
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array matches a descriptor that imports no other files, so building
      // this file does not trigger any other descriptor class's static constructor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
