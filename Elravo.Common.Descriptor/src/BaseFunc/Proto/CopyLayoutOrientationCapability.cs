#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// A debugger-hidden holder for that metadata; the message class it describes, of the same name,
  /// lives in Elravo.Common.Descriptor.BaseFunc and has its Builder nested inside it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutOrientationCapability {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return CopyLayoutOrientationCapability.descriptor; }
    }
    #endregion
    #region Static constructor
    static CopyLayoutOrientationCapability() {
      // Convert.FromBase64String throws FormatException on a malformed string, which would fail
      // the whole type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVDb3B5TGF5b3V0T3JpZW50YXRpb25DYXBhYmlsaXR5LnByb3RvEiBSb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYxoiQ29weUxheW91dE9yaWVu",
            "dGF0aW9uRWxlbWVudC5wcm90byK3AQofQ29weUxheW91dE9yaWVudGF0aW9u",
            "Q2FwYWJpbGl0eRJFCgVpdGVtcxgBIAMoDjI2LlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkVsZW1lbnQuQ29weUxheW91dE9yaWVudGF0aW9uEk0KDWRlZmF1",
            "bHRfdmFsdWUYAiABKA4yNi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt",
            "ZW50LkNvcHlMYXlvdXRPcmllbnRhdGlvbkJTCjBjb20uYnJvdGhlci5wbnMu",
            "cm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCH0NvcHlMYXlvdXRP",
            "cmllbnRhdGlvbkNhcGFiaWxpdHk="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__Descriptor = Descriptor.MessageTypes[0];
        // The table binds the names Items and DefaultValue to the message's fields; renaming a
        // message property without updating this list breaks reflection access to that field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__Descriptor,
                new string[] { "Items", "DefaultValue", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The element descriptor is read here, which triggers its own static constructor, so the
      // dependency is complete before this file links to it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
