/*
 * Builds the protocol buffer file descriptor for the PrintParam message once per process and
 * exposes it through Descriptor. The static constructor decodes an embedded serialized descriptor
 * and passes it to the library builder together with the descriptors of five imported element
 * files. The assigner then stores the root, takes the single message descriptor and builds its
 * accessor table for 13 fields. The same assigner gathers extension registrations from this file
 * and its five imports into one new registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class PrintParam {
    /// <summary>
    /// Empty, so nothing is added; PrintProviderParam's static constructor still calls it when it
    /// builds its own registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__Descriptor;
    /// <summary>
    /// Pairs the 13 property names in the assigner with the message's fields by position, from
    /// CacheDir with the first field to UseStandardOutputBinWhenFull with the thirteenth.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintParam, global::Elravo.Common.Descriptor.BaseFunc.PrintParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading it triggers the static constructor, so callers outside the class never see it unset.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// A failure anywhere in here, such as malformed Base64 or a dependency that fails to build,
    /// surfaces as a TypeInitializationException on every later use of the class.
    /// </summary>
    static PrintParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChBQcmludFBhcmFtLnByb3RvEiBSb2RlbS5Db21tb24uRGVzY3JpcHRvci5C" +
          "YXNlRnVuYxoTRHVwbGV4RWxlbWVudC5wcm90bxoaUHJpbnREb2N1bWVudEVs" +
          "ZW1lbnQucHJvdG8aG1ByaW50T3V0cHV0QmluRWxlbWVudC5wcm90bxoaUHJp" +
          "bnRFbmNvZGluZ0VsZW1lbnQucHJvdG8aGFByaW50VGlja2V0RWxlbWVudC5w" +
          "cm90byLIBAoKUHJpbnRQYXJhbRIRCgljYWNoZV9kaXIYASACKAkSRAoOZGVm" +
          "YXVsdF90aWNrZXQYAiACKAsyLC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5F" +
          "bGVtZW50LlByaW50VGlja2V0EhMKCXVzZXJfbmFtZRgDIAEoCToAEhIKCGpv" +
          "Yl9uYW1lGAQgASgJOgASRwoPcHJpbnRfZG9jdW1lbnRzGAUgAygLMi4uUm9k" +
          "ZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmludERvY3VtZW50EkAK" +
          "BmR1cGxleBgGIAEoDjInLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l" +
          "bnQuRHVwbGV4OgdTSU1QTEVYElAKCm91dHB1dF9iaW4YByABKA4yLy5Sb2Rl" +
          "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlByaW50T3V0cHV0QmluOgtB" +
          "VVRPX1NFTEVDVBIVCgpjb3B5X2NvdW50GAggASgFOgEwEhYKB2NvbGxhdGUY" +
          "CSABKAg6BWZhbHNlEhgKCWVjb19wcmludBgKIAEoCDoFZmFsc2USEAoGc2Vj" +
          "dXJlGAsgASgJOgASTgoMcHJpbnRfZW5jb2RlGAwgASgOMjIuUm9kZW0uQ29t" +
          "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmludEVuY29kaW5nVHlwZToEQVVU" +
          "TxIwCiF1c2Vfc3RhbmRhcmRfb3V0cHV0X2Jpbl93aGVuX2Z1bGwYDSABKAg6" +
          "BWZhbHNlQj4KMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3Jp" +
          "cHRvci5iYXNlZnVuY0IKUHJpbnRQYXJhbQ==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set before the next line reads Descriptor, which would otherwise still return null and
        // make MessageTypes throw.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.PrintParam, global::Elravo.Common.Descriptor.BaseFunc.PrintParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_PrintParam__Descriptor,
                new string[] { "CacheDir", "DefaultTicket", "UserName", "JobName", "PrintDocuments", "Duplex", "OutputBin", "CopyCount", "Collate", "EcoPrint", "Secure", "PrintEncode", "UseStandardOutputBinWhenFull", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DuplexElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintDocumentElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintOutputBinElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintEncodingElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.PrintTicketElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Touching each dependency's Descriptor runs its static constructor first; the count and
      // order of this array must match the imports recorded in descriptorData.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.DuplexElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintDocumentElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintOutputBinElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintEncodingElement.Descriptor, 
          global::Elravo.Common.Descriptor.Element.PrintTicketElement.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
