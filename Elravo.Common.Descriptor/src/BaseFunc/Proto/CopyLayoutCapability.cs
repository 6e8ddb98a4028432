/*
 * Creates the protobuf file descriptor for the CopyLayoutCapability message, whose fields are
 * accessed as Items and DefaultValue, and keeps it in static fields. The static constructor turns
 * the embedded Base64 text into descriptor bytes and passes them, together with the already built
 * layout element descriptor, to the library. The library builds the file and invokes the assigner
 * with the result. If the string is malformed or the build fails, the constructor throws, and C#
 * then reports TypeInitializationException on every later use of the class.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutCapability {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are registered here; the method exists so that importing files can call it,
    /// just as this class calls the layout element's.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return CopyLayoutCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyLayoutCapability() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpDb3B5TGF5b3V0Q2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMaF0NvcHlMYXlvdXRFbGVtZW50LnByb3RvIpYB",
            "ChRDb3B5TGF5b3V0Q2FwYWJpbGl0eRI6CgVpdGVtcxgBIAMoDjIrLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUxheW91dBJCCg1kZWZh",
            "dWx0X3ZhbHVlGAIgASgOMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl",
            "bWVudC5Db3B5TGF5b3V0QkgKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21t",
            "b24uZGVzY3JpcHRvci5iYXNlZnVuY0IUQ29weUxheW91dENhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // The message descriptor is taken from Descriptor, which reads the field set one step
        // earlier, so that order must hold; index 0 selects the first message in the embedded
        // file.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutCapability__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        // The registry is created inside the callback and returned to the library, not kept in a
        // field.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
