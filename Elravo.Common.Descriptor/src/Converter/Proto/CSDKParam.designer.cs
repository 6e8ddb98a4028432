#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
namespace Elravo.Common.Descriptor.Converter.Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CSDKParam {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Converter.CSDKParam, global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder> internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__FieldAccessorTable;

    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static construction
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CSDKParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9DU0RLUGFyYW0ucHJvdG8SIVJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkNv", 
            "bnZlcnRlchodUERGQ29tcGF0aWJpbGl0eUVsZW1lbnQucHJvdG8aFlRYVEVu", 
            "Y29kZUVsZW1lbnQucHJvdG8aHVJURkNvbXBhdGliaWxpdHlFbGVtZW50LnBy", 
            "b3RvIv0DCglDU0RLUGFyYW0SFQoNaXNfc2VhcmNoYWJsZRgBIAIoCBIZCgpl", 
            "bmFibGVfbXJjGAIgASgIOgVmYWxzZRIVCg1PQ1JfbGFuZ3VhZ2VzGAMgAygJ", 
            "EkwKEXBkZl9jb21wYXRpYmlsaXR5GAQgASgOMjEuUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRWxlbWVudC5QREZDb21wYXRpYmlsaXR5EhIKClBERl9hdXRo", 
            "b3IYBSABKAkSEwoLUERGX2NyZWF0b3IYBiABKAkSFAoMUERGX2tleXdvcmRz", 
            "GAcgASgJEhQKDFBERl9wcm9kdWNlchgIIAEoCRIRCglQREZfdGl0bGUYCSAB", 
            "KAkSEwoLUERGX3N1YmplY3QYCiABKAkSPgoKdHh0X2VuY29kZRgLIAEoDjIq", 
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuVFhURW5jb2RlEhYK", 
            "CElzSFRNTDQwGAwgASgIOgR0cnVlEkwKEXJ0Zl9jb21wYXRpYmlsaXR5GA0g", 
            "ASgOMjEuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SVEZDb21w", 
            "YXRpYmlsaXR5EhoKC2F1dG9fcm90YXRlGA4gASgIOgVmYWxzZRIaCgthdXRv", 
            "X2Rlc2tldxgPIAEoCDoFZmFsc2VCPgoxY29tLmV4YW1wbGUucG5zLnJvZGVt", 
            "LmNvbW1vbi5kZXNjcmlwdG9yLmNvbnZlcnRlckIJQ1NES1BhcmFt"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Converter.CSDKParam, global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder>(internal__static_Elravo_Common_Descriptor_Converter_CSDKParam__Descriptor,
                new string[] { "IsSearchable", "EnableMrc", "OCRLanguages", "PdfCompatibility", "PDFAuthor", "PDFCreator", "PDFKeywords", "PDFProducer", "PDFTitle", "PDFSubject", "TxtEncode", "IsHTML40", "RtfCompatibility", "AutoRotate", "AutoDeskew", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PDFCompatibilityElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.TXTEncodeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.RTFCompatibilityElement.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.PDFCompatibilityElement.Descriptor, global::Elravo.Common.Descriptor.Element.TXTEncodeElement.Descriptor, global::Elravo.Common.Descriptor.Element.RTFCompatibilityElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
