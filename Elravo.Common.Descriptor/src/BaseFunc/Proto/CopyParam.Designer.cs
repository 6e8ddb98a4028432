using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyParam {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyParam, global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9Db3B5UGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJh",
            "c2VGdW5jGhpDb3B5Q29sb3JNb2RlRWxlbWVudC5wcm90bxoYQ29weVF1YWxp",
            "dHlFbGVtZW50LnByb3RvGhtDb3B5U2VsZWN0aW9uNUVsZW1lbnQucHJvdG8a",
            "F0NvcHlMYXlvdXRFbGVtZW50LnByb3RvGiJDb3B5TGF5b3V0T3JpZW50YXRp",
            "b25FbGVtZW50LnByb3RvGh5Db3B5RW5sYXJnZVJlZHVjZUVsZW1lbnQucHJv",
            "dG8aGkNvcHlQYXBlclNpemVFbGVtZW50LnByb3RvGhpDb3B5UGFwZXJUeXBl",
            "RWxlbWVudC5wcm90bxolQ29weVJlbW92ZUJhY2tncm91bmRNb25vRWxlbWVu",
            "dC5wcm90bxomQ29weVJlbW92ZUJhY2tncm91bmRDb2xvckVsZW1lbnQucHJv",
            "dG8ilwYKCUNvcHlQYXJhbRIPCgd2ZXJzaW9uGAEgASgJEkIKCmNvbG9yX21v",
            "ZGUYAiABKA4yLi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkNv",
            "cHlDb2xvck1vZGUSEgoKbnVtX2NvcGllcxgDIAEoBRJCCgxjb3B5X3F1YWxp",
            "dHkYBCABKA4yLC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkNv",
            "cHlRdWFsaXR5EkIKCnBhcGVyX3R5cGUYBSABKA4yLi5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FbGVtZW50LkNvcHlQYXBlclR5cGUSQgoKcGFwZXJfc2l6",
            "ZRgGIAEoDjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29w",
            "eVBhcGVyU2l6ZRJKCg5lbmxhcmdlX3JlZHVjZRgHIAEoCzIyLlJvZGVtLkNv",
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUVubGFyZ2VSZWR1Y2USQAoH",
            "ZGVuc2l0eRgIIAEoDjIvLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l",
            "bnQuQ29weVNlbGVjdGlvbjUSWQoWcmVtb3ZlX2JhY2tncm91bmRfbW9ubxgJ",
            "IAEoDjI5LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weVJl",
            "bW92ZUJhY2tncm91bmRNb25vElsKF3JlbW92ZV9iYWNrZ3JvdW5kX2NvbG9y",
            "GAogASgOMjouUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5Db3B5",
            "UmVtb3ZlQmFja2dyb3VuZENvbG9yEjsKBmxheW91dBgLIAEoDjIrLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUxheW91dBJSChJsYXlv",
            "dXRfb3JpZW50YXRpb24YDCABKA4yNi5Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5FbGVtZW50LkNvcHlMYXlvdXRPcmllbnRhdGlvbkI9CjBjb20uYnJvdGhl",
            "ci5wbnMucm9kZW0uY29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCCUNvcHlQ",
            "YXJhbQ=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyParam, global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__Descriptor,
                new string[] { "Version", "ColorMode", "NumCopies", "CopyQuality", "PaperType", "PaperSize", "EnlargeReduce", "Density", "RemoveBackgroundMono", "RemoveBackgroundColor", "Layout", "LayoutOrientation", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyColorModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyQualityElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopySelection5Element.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyPaperTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMonoElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColorElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyColorModeElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyQualityElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopySelection5Element.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyPaperSizeElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyPaperTypeElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMonoElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColorElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
