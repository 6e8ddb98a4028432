/*
 * Builds the reflection descriptor for PrintScaling once, in a static constructor. Base64 text is
 * decoded into a serialized file descriptor, and the protobuf library builds a FileDescriptor with
 * no dependencies from it. A callback then stores the file descriptor, its first message type and
 * a field accessor table in static fields, which PrintScaling reads through its Descriptor and
 * InternalFieldAccessors properties.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PrintScalingElement {
  
    #region Extension registration
    /// <summary>
    /// The file declares no extensions, so this adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner below runs during this class's static construction.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_PrintScaling__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintScaling, global::Elravo.Common.Descriptor.Element.PrintScaling.Builder> internal__static_Elravo_Common_Descriptor_Element_PrintScaling__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PrintScalingElement() {
      // The decoded bytes are the serialized file descriptor; it is embedded as Base64 split
      // across concatenated strings.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlQcmludFNjYWxpbmdFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50IpAHCgxQcmludFNjYWxpbmcSYQoHc2NhbGluZxgB", 
            "IAEoDjI5LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRT", 
            "Y2FsaW5nLlNjYWxpbmdUeXBlOhVOT19TQ0FMTElOR19BVF9PUklHSU4SMAol", 
            "aG9saXpvbnRhbF9zY2FsaW5nX2Zvcl9jdXN0b21fc2NhbGluZxgCIAEoAjoB", 
            "MRIuCiN2ZXJ0aWNhbF9zY2FsaW5nX2Zvcl9jdXN0b21fc2NhbGluZxgDIAEo", 
            "AjoBMRJ3CiNob3Jpem9udGFsX2FsaWduX2Zvcl9jdXN0b21fc2NhbGluZxgE", 
            "IAEoDjJBLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUHJpbnRT", 
            "Y2FsaW5nLkhvcml6b250YWxBbGlnbm1lbnQ6B0hDRU5URVIScwohdmVydGlj", 
            "YWxfYWxpZ25fZm9yX2N1c3RvbV9zY2FsaW5nGAUgASgOMj8uUm9kZW0uQ29t", 
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5QcmludFNjYWxpbmcuVmVydGljYWxB", 
            "bGlnbm1lbnQ6B1ZDRU5URVIi3AIKC1NjYWxpbmdUeXBlEhIKDkNVU1RPTV9T", 
            "Q0FMSU5HEAASGQoVTk9fU0NBTExJTkdfQVRfT1JJR0lOEAESGQoVRklUX1RP", 
            "X0lNQUdFQUJMRV9BUkVBEAISIQodVU5JRk9STV9GSVRfVE9fSU1BR0VBQkxF", 
            "X0FSRUEQAxIfChtVTklGT1JNX0ZJTExfSU1BR0VBQkxFX0FSRUEQBBI0CjBV", 
            "TklGT1JNX0ZJVF9UT19JTUFHRUFCTEVfQVJFQV9XSVRIX0FVVE9fUk9UQVRJ", 
            "T04QBRIyCi5VTklGT1JNX0ZJTExfSU1BR0VBQkxFX0FSRUFfV0lUSF9BVVRP", 
            "X1JPVEFUSU9OEAYSIAocVU5JRk9STV9GSVRfVE9fUEhZU0lDQUxfQVJFQRAH", 
            "EjMKL1VOSUZPUk1fRklUX1RPX1BIWVNJQ0FMX0FSRUFfV0lUSF9BVVRPX1JP", 
            "VEFUSU9OEAgiNwoTSG9yaXpvbnRhbEFsaWdubWVudBIICgRMRUZUEAASCwoH", 
            "SENFTlRFUhABEgkKBVJJR0hUEAIiNQoRVmVydGljYWxBbGlnbm1lbnQSBwoD", 
            "VE9QEAASCwoHVkNFTlRFUhABEgoKBkJPVFRPTRACQj8KL2NvbS5icm90aGVy", 
            "LnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5lbGVtZW50QgxQcmludFNj", 
            "YWxpbmc="));
      // InternalBuildGeneratedFileFrom calls this once the file descriptor has been built from the
      // bytes.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 only works because PrintScaling is the first message type in this file.
        internal__static_Elravo_Common_Descriptor_Element_PrintScaling__Descriptor = Descriptor.MessageTypes[0];
        // The property names are listed in field order 1 to 5. Each must match a property on both
        // PrintScaling and its Builder for reflective access to work.
        internal__static_Elravo_Common_Descriptor_Element_PrintScaling__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintScaling, global::Elravo.Common.Descriptor.Element.PrintScaling.Builder>(internal__static_Elravo_Common_Descriptor_Element_PrintScaling__Descriptor,
                new string[] { "Scaling", "HolizontalScalingForCustomScaling", "VerticalScalingForCustomScaling", "HorizontalAlignForCustomScaling", "VerticalAlignForCustomScaling", });
        // Returns a fresh registry, which stays empty because RegisterAllExtensions adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this descriptor depends on no other file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
#pragma warning restore 1591, 0612
