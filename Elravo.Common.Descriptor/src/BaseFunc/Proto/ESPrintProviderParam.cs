/*
 * Builds the reflection metadata for the ESPrintProviderParam message, which pairs a PrintParam
 * with a PrintPreviewParam. On first use, the static constructor links the embedded descriptor to
 * the ESPrintParam and ESPrintPreviewParam descriptors from the two holders above. Reading those
 * triggers their setup first, and ESPrintParam's setup in turn builds its seven element
 * descriptors. The assigner then stores the root and builds the accessor table. Warnings 1591 and
 * 0612 are suppressed.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  #region Static variables
  /// <summary>
  /// The debugger steps over this class as non-user code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ESPrintProviderParam {
    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is registered.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner stores this file's first message type here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__Descriptor;
    /// <summary>
    /// PrintParam pairs with the first field and PrintPreviewParam with the second, matched by
    /// position.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once, before any static member is first used.
    /// </summary>
    static ESPrintProviderParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChpFU1ByaW50UHJvdmlkZXJQYXJhbS5wcm90bxIgUm9kZW0uQ29tbW9uLkRl" +
          "c2NyaXB0b3IuQmFzZUZ1bmMaEkVTUHJpbnRQYXJhbS5wcm90bxoZRVNQcmlu" +
          "dFByZXZpZXdQYXJhbS5wcm90byKvAQoURVNQcmludFByb3ZpZGVyUGFyYW0S" +
          "QwoLcHJpbnRfcGFyYW0YASACKAsyLi5Sb2RlbS5Db21tb24uRGVzY3JpcHRv" +
          "ci5CYXNlRnVuYy5FU1ByaW50UGFyYW0SUgoTcHJpbnRfcHJldmlld19wYXJh" +
          "bRgCIAIoCzI1LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLkVT" +
          "UHJpbnRQcmV2aWV3UGFyYW1CSAowY29tLmJyb3RoZXIucG5zLnJvZGVtLmNv" +
          "bW1vbi5kZXNjcmlwdG9yLmJhc2VmdW5jQhRFU1ByaW50UHJvdmlkZXJQYXJh" +
          "bQ==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come before the next line, which reads the root through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__Descriptor,
                new string[] { "PrintParam", "PrintPreviewParam", });
        // The registry collects this file's registrations, then ESPrintParam's and
        // ESPrintPreviewParam's; because all three bodies are empty, it ends up holding no
        // extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam.RegisterAllExtensions(registry);
        return registry;
      };
      // Both dependency descriptors are finished before this call, because reading
      // ESPrintParam.Descriptor and ESPrintPreviewParam.Descriptor runs their static constructors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam.Descriptor, 
        global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
