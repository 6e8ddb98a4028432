/*
 * Holds the file descriptor for the ScanUnavailableResolutionForAdvancedFunction message and
 * builds it once, in the static constructor. That constructor decodes embedded descriptor bytes
 * and links them against the descriptors of ScanAdvancedFunctionElement and ResolutionElement. A
 * callback then stores the file descriptor, its first message type and a field accessor table for
 * later use.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region 单独静态类
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanUnavailableResolutionForAdvancedFunctionElement {
    #region static
    /// <summary>
    /// Filled by the assigner callback in the static constructor; it stays null until that
    /// constructor has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Registers nothing, since no extensions are declared here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    static ScanUnavailableResolutionForAdvancedFunctionElement() {
      // Serialized descriptor bytes, stored as Base64 split across several literals.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
        "CjlTY2FuVW5hdmFpbGFibGVSZXNvbHV0aW9uRm9yQWR2YW5jZWRGdW5jdGlv",
        "bkVsZW1lbnQucHJvdG8SH1JvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l",
        "bnQaIVNjYW5BZHZhbmNlZEZ1bmN0aW9uRWxlbWVudC5wcm90bxoXUmVzb2x1",
        "dGlvbkVsZW1lbnQucHJvdG8iwQEKLFNjYW5VbmF2YWlsYWJsZVJlc29sdXRp",
        "b25Gb3JBZHZhbmNlZEZ1bmN0aW9uElAKEWFkdmFuY2VkX2Z1bmN0aW9uGAEg",
        "AigOMjUuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuQWR2",
        "YW5jZWRGdW5jdGlvbhI/CgpyZXNvbHV0aW9uGAIgAygLMisuUm9kZW0uQ29t",
        "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SZXNvbHV0aW9uQlcKJ2NvbS5icm90",
        "aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvckIsU2NhblVuYXZhaWxh",
        "YmxlUmVzb2x1dGlvbkZvckFkdmFuY2VkRnVuY3Rpb24="));
      // The runtime calls this once the file descriptor is built; it records the root, takes
      // message type 0, and binds accessors to the properties AdvancedFunction and Resolution in
      // field order.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForAdvancedFunction__Descriptor,
                new string[] { "AdvancedFunction", "Resolution", });
        // The registry returned here also holds the extensions of both dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading the dependencies' Descriptor properties in the array runs their static
      // constructors first, so their descriptors exist before this file is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.Descriptor, 
            global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}
#endregion 单独静态类
#endregion Designer generated code
