/*
 * Builds the reflection metadata for the ESPrintParam message, the largest of these holders, with
 * thirteen property names. On first use, the static constructor decodes the embedded descriptor
 * bytes and links them to seven element descriptors, from ESImageLayoutElement to
 * ESPrintPageOrientationElement. The library then calls the assigner, which stores the root, takes
 * the message descriptor and builds the accessor table. ESPrintProviderParam reads this class's
 * Descriptor and RegisterAllExtensions, so this setup completes as part of that class's first use.
 * Warnings 1591 and 0612 are suppressed for the file.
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
  public static class ESPrintParam {
    #region Extension registration
    /// <summary>
    /// Adds nothing, since the body is empty; ESPrintProviderParam still calls it when building its
    /// registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner stores the first message type of this file here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__Descriptor;
    /// <summary>
    /// Thirteen names are paired by position with the message's fields. For example, CacheDir goes
    /// with the first field, PaperSize with the sixth and PageOrientation with the thirteenth.
    /// Inserting or dropping a name would misalign every name after it.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once, before any static member is first read, so Descriptor is never read before the
    /// assigner has set it.
    /// </summary>
    static ESPrintParam() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChJFU1ByaW50UGFyYW0ucHJvdG8SIFJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y" +
          "LkJhc2VGdW5jGhpFU0ltYWdlTGF5b3V0RWxlbWVudC5wcm90bxoeRVNJbWFn" +
          "ZVJlc29sdXRpb25FbGVtZW50LnByb3RvGhhFU1BhcGVyU2l6ZUVsZW1lbnQu" +
          "cHJvdG8aGUVTUGpGZWVkTW9kZUVsZW1lbnQucHJvdG8aGUVTUGpSb2xsQ2Fz" +
          "ZUVsZW1lbnQucHJvdG8aI0VTSW1hZ2VMYXlvdXREaXJlY3Rpb25FbGVtZW50" +
          "LnByb3RvGiNFU1ByaW50UGFnZU9yaWVudGF0aW9uRWxlbWVudC5wcm90byKv" +
          "BQoMRVNQcmludFBhcmFtEhEKCWNhY2hlX2RpchgBIAIoCRINCgVwYWdlcxgC" +
          "IAMoCRIVCgpjb3B5X2NvdW50GAMgASgFOgExEkQKDGltYWdlX2xheW91dBgE" +
          "IAEoDjIuLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRVNJbWFn" +
          "ZUxheW91dBJMChBpbWFnZV9yZXNvbHV0aW9uGAUgASgOMjIuUm9kZW0uQ29t" +
          "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5FU0ltYWdlUmVzb2x1dGlvbhJACgpw" +
          "YXBlcl9zaXplGAYgASgOMiwuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl" +
          "bWVudC5FU1BhcGVyU2l6ZRISCgpwal9kZW5zaXR5GAcgASgFEkMKDHBqX2Zl" +
          "ZWRfbW9kZRgIIAEoDjItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l" +
          "bnQuRVNQakZlZWRNb2RlEkMKDHBqX3JvbGxfY2FzZRgJIAEoDjItLlJvZGVt" +
          "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRVNQalJvbGxDYXNlEhIKCGpv" +
          "Yl9uYW1lGAogASgJOgASFQoHY29sbGF0ZRgLIAEoCDoEdHJ1ZRJqChZpbWFn" +
          "ZV9sYXlvdXRfZGlyZWN0aW9uGAwgASgOMjcuUm9kZW0uQ29tbW9uLkRlc2Ny" +
          "aXB0b3IuRWxlbWVudC5FU0ltYWdlTGF5b3V0RGlyZWN0aW9uOhFSSUdIVF9U" +
          "SEVOX0JPVFRPTRJbChBwYWdlX29yaWVudGF0aW9uGA0gASgOMjcuUm9kZW0u" +
          "Q29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5FU1ByaW50UGFnZU9yaWVudGF0" +
          "aW9uOghQT1JUUkFJVEJACjBjb20uYnJvdGhlci5wbnMucm9kZW0uY29tbW9u" +
          "LmRlc2NyaXB0b3IuYmFzZWZ1bmNCDEVTUHJpbnRQYXJhbQ==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must precede the next line, which reads the root back through Descriptor.
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam, global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__Descriptor,
                new string[] { "CacheDir", "Pages", "CopyCount", "ImageLayout", "ImageResolution", "PaperSize", "PjDensity", "PjFeedMode", "PjRollCase", "JobName", "Collate", "ImageLayoutDirection", "PageOrientation", });
        // The returned registry holds this file's registrations followed by those of the seven
        // element classes, in the same order as the dependency array.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPaperSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPjFeedModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPjRollCaseElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESImageLayoutDirectionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ESPrintPageOrientationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each element class's Descriptor here runs that class's setup first. The array's
      // entries must correspond to the imports recorded in descriptorData.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.ESImageLayoutElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESImageResolutionElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPaperSizeElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPjFeedModeElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPjRollCaseElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESImageLayoutDirectionElement.Descriptor, 
        global::Elravo.Common.Descriptor.Element.ESPrintPageOrientationElement.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
