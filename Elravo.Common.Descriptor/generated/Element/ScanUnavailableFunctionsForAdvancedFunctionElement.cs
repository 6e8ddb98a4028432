// Generated from ScanUnavailableFunctionsForAdvancedFunctionElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ScanUnavailableFunctionsForAdvancedFunctionElement {
    /// <summary>
    /// Set inside the assigner; it stays null until this class's static constructor has finished.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__Descriptor;
    /// <summary>
    /// Reflection accessors for the message and its builder, created from the descriptor and the
    /// property names listed in the assigner.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__FieldAccessorTable;

    /// <summary>
    /// Adds nothing, so the registry returned by the assigner remains empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Decodes the embedded bytes and asks the library to build the file. The assigner below fills
    /// all three static fields from the result.
    /// </summary>
    static ScanUnavailableFunctionsForAdvancedFunctionElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjhTY2FuVW5hdmFpbGFibGVGdW5jdGlvbnNGb3JBZHZhbmNlZEZ1bmN0aW9u", 
            "RWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVu", 
            "dCLSAQorU2NhblVuYXZhaWxhYmxlRnVuY3Rpb25zRm9yQWR2YW5jZWRGdW5j", 
            "dGlvbhJQChFhZHZhbmNlZF9mdW5jdGlvbhgBIAIoDjI1LlJvZGVtLkNvbW1v", 
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFkdmFuY2VkRnVuY3Rpb24SUQoS", 
            "YWR2YW5jZWRfZnVuY3Rpb25zGAIgAygOMjUuUm9kZW0uQ29tbW9uLkRlc2Ny", 
            "aXB0b3IuRWxlbWVudC5TY2FuQWR2YW5jZWRGdW5jdGlvbg=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 picks the first message type in the decoded file, so the order inside the bytes
        // decides which message this is.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__Descriptor = Descriptor.MessageTypes[0];
        // The names are matched to the descriptor's fields by position. A renamed property or a
        // reordered field would therefore no longer line up with its accessor.
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableFunctionsForAdvancedFunction__Descriptor,
                new string[] { "AdvancedFunction", "AdvancedFunctions", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No imported files are passed, so no other descriptor has to be built first. A build error
      // here escapes the static constructor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
