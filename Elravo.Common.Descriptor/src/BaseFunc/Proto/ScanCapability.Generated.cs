/*
 * Sets up the protobuf reflection metadata for a scan-capability message and its four nested
 * message types. The static constructor decodes an embedded serialized file descriptor from
 * Base64. It hands the bytes to the Google.ProtocolBuffers library together with the descriptors
 * of seventeen element files this one depends on. The library builds the file descriptor and then
 * calls a callback. That callback stores the root, picks each message descriptor by position and
 * pairs it with an accessor table of property names, and finally returns an extension registry.
 * Other code reads the internal static fields below, so they only hold values once the static
 * constructor has finished, which the runtime arranges before any static member is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc.Proto {
  
  /// <summary>
  /// The attribute tells the debugger to treat this class as non-user code, so stepping passes over
  /// its members instead of stopping inside them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanCapability {
    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry it receives. The assigner callback still calls it next to the
    /// element files' registration methods, so one registry ends up covering this file and all its
    /// dependencies.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor of the top-level scan-capability message, taken from the built file's first
    /// message type. Like every static field in this region, it is null until the assigner callback
    /// in the static constructor has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor;
    /// <summary>
    /// Maps the scan-capability message and its builder to per-field accessors. The library uses
    /// these accessors for reflective get, set and clear by field descriptor.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the nested ColorToneDefault type, taken from position 0 of the top-level
    /// message's nested types.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the nested EdgeCutDefault type, taken from position 1 of the top-level
    /// message's nested types.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_EdgeCutDefault__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_EdgeCutDefault__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the nested ParameterRange type, taken from position 2. Its accessor table
    /// binds the properties Default, Min and Max.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__FieldAccessorTable;
    /// <summary>
    /// Descriptor of the nested LowSpeedModeParameter type, taken from position 3. Its accessor
    /// table binds the properties Interval, Min and Max.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Public entry point other files use when they list this file as a dependency. Reading it
    /// first triggers the static constructor, so callers always see the built descriptor, not null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field written only by the assigner callback, once the library has finished building
    /// the file from the embedded bytes.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first use of any static member, and fills in every static field of the
    /// class. If building the descriptor throws here, the type fails to initialize and every later
    /// access to the class throws as well.
    /// </summary>
    static ScanCapability() {
      // The Base64 text is split into many literals and joined before decoding, so the decoded
      // bytes are the exact serialized descriptor the library parses. Changing any literal, even
      // by one character, alters those bytes and makes parsing or validation fail.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRTY2FuQ2FwYWJpbGl0eS5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuQmFzZUZ1bmMaGURvY3VtZW50U2l6ZUVsZW1lbnQucHJvdG8aFVJlY3RT",
            "aXplRWxlbWVudC5wcm90bxoXUmVzb2x1dGlvbkVsZW1lbnQucHJvdG8aGlNj",
            "YW5Db2xvclR5cGVFbGVtZW50LnByb3RvGiFTY2FuRGF0YVRyYW5zZmVyTW9k",
            "ZUVsZW1lbnQucHJvdG8aHFNjYW5QYXBlclNvdXJjZUVsZW1lbnQucHJvdG8a",
            "FUZpbGVUeXBlRWxlbWVudC5wcm90bxohU2NhbkFkdmFuY2VkRnVuY3Rpb25F",
            "bGVtZW50LnByb3RvGiVTY2FuSW1hZ2VRdWFsaXR5RnVuY3Rpb25FbGVtZW50",
            "LnByb3RvGiBTY2FuU3VwcG9ydFB1c2hTY2FuRWxlbWVudC5wcm90bxocU2Nh",
            "blBvd2VyU291cmNlRWxlbWVudC5wcm90bxo5U2NhblVuYXZhaWxhYmxlUmVz",
            "b2x1dGlvbkZvckFkdmFuY2VkRnVuY3Rpb25FbGVtZW50LnByb3RvGjVTY2Fu",
            "VW5hdmFpbGFibGVSZXNvbHV0aW9uRm9yRG9jdW1lbnRTaXplRWxlbWVudC5w",
            "cm90bxo7U2NhblVuYXZhaWxhYmxlRG9jdW1lbnRTaXplRm9yQWR2YW5jZWRG",
            "dW5jdGlvbkVsZW1lbnQucHJvdG8aOFNjYW5VbmF2YWlsYWJsZUZ1bmN0aW9u",
            "c0ZvckFkdmFuY2VkRnVuY3Rpb25FbGVtZW50LnByb3RvGiVTY2FuUGFwZXJT",
            "ZXR0aW5nUG9zaXRpb25FbGVtZW50LnByb3RvGh9TY2FuQ29tbWFuZFZlcnNp",
            "b25FbGVtZW50LnByb3RvIp4iCg5TY2FuQ2FwYWJpbGl0eRJXCiBhdmFpbGFi",
            "bGVfZG9jdW1lbnRfc2l6ZXNfVW5rbm93bhgBIAMoDjItLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkVsZW1lbnQuRG9jdW1lbnRTaXplElIKG2F2YWlsYWJs",
            "ZV9kb2N1bWVudF9zaXplc19GQhgCIAMoDjItLlJvZGVtLkNvbW1vbi5EZXNj",
            "cmlwdG9yLkVsZW1lbnQuRG9jdW1lbnRTaXplElMKHGF2YWlsYWJsZV9kb2N1",
            "bWVudF9zaXplc19BREYYAyADKA4yLS5Sb2RlbS5Db21tb24uRGVzY3JpcHRv",
            "ci5FbGVtZW50LkRvY3VtZW50U2l6ZRJUCh1hdmFpbGFibGVfZG9jdW1lbnRf",
            "c2l6ZXNfQXV0bxgEIAMoDjItLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVs",
            "ZW1lbnQuRG9jdW1lbnRTaXplEksKGG1heF9jdXN0b21fZG9jdW1lbnRfc2l6",
            "ZRgFIAEoCzIpLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuUmVj",
            "dFNpemUSRwoSb3B0aWNhbF9yZXNvbHV0aW9uGAYgASgLMisuUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5SZXNvbHV0aW9uEkAKC3Jlc29sdXRp",
            "b25zGAcgAygLMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5S",
            "ZXNvbHV0aW9uEkgKEHNjYW5fY29sb3JfdHlwZXMYCCADKA4yLi5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5Db2xvclR5cGUSHQoOZHVw",
            "bGV4X3N1cHBvcnQYCSABKAg6BWZhbHNlEikKGnNjYW5fcGFnZXNfc3BlY2lm",
            "eV9zdXBwb3J0GAogASgIOgVmYWxzZRJSChNkYXRhX3RyYW5zZmVyX21vZGVz",
            "GAsgAygOMjUuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2Fu",
            "RGF0YVRyYW5zZmVyTW9kZRJgCiZhdmFpbGFibGVfY2hlY2tfZG9jdW1lbnRf",
            "cGFwZXJfc291cmNlcxgMIAMoDjIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkVsZW1lbnQuU2NhblBhcGVyU291cmNlEkIKD3NhdmVfZmlsZV90eXBlcxgN",
            "IAMoDjIpLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRmlsZVR5",
            "cGUSUQoSYWR2YW5jZWRfZnVuY3Rpb25zGA4gAygOMjUuUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuQWR2YW5jZWRGdW5jdGlvbhJaChdp",
            "bWFnZV9xdWFsaXR5X2Z1bmN0aW9ucxgPIAMoDjI5LlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkltYWdlUXVhbGl0eUZ1bmN0aW9uEhkK",
            "EXNlcmlhbGl6YWJsZV9kYXRhGBAgASgJEjAKKGF2YWxpYWJsZV9sYW5ndWFn",
            "ZXNfZm9yX2ltYWdlX3Byb2Nlc3NpbmcYESADKAkSWgojYXZhaWxhYmxlX2Rv",
            "Y3VtZW50X3NpemVzX0FERl9kdXBsZXgYEiADKA4yLS5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FbGVtZW50LkRvY3VtZW50U2l6ZRJQChJzdXBwb3J0X3B1",
            "c2hfc2NhbnMYEyADKA4yNC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt",
            "ZW50LlNjYW5TdXBwb3J0UHVzaFNjYW4SRwoNcG93ZXJfc291cmNlcxgUIAMo",
            "DjIwLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhblBvd2Vy",
            "U291cmNlEoABCil1bmF2YWlsYWJsZV9yZXNvbHV0aW9uc19mb3JfZWFjaF9m",
            "dW5jdGlvbhgVIAMoCzJNLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1l",
            "bnQuU2NhblVuYXZhaWxhYmxlUmVzb2x1dGlvbkZvckFkdmFuY2VkRnVuY3Rp",
            "b24SgQEKLnVuYXZhaWxhYmxlX3Jlc29sdXRpb25zX2Zvcl9lYWNoX2RvY3Vt",
            "ZW50X3NpemUYFiADKAsySS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt",
            "ZW50LlNjYW5VbmF2YWlsYWJsZVJlc29sdXRpb25Gb3JEb2N1bWVudFNpemUS",
            "hQEKLHVuYXZhaWxhYmxlX2RvY3VtZW50X3NpemVzX2Zvcl9lYWNoX2Z1bmN0",
            "aW9uGBcgAygLMk8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5T",
            "Y2FuVW5hdmFpbGFibGVEb2N1bWVudFNpemVGb3JBZHZhbmNlZEZ1bmN0aW9u",
            "EloKI2RvY3VtZW50X3NpemVzX25vdF9zdXBwb3J0ZWRfZHVwbGV4GBggAygO",
            "Mi0uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5Eb2N1bWVudFNp",
            "emUSWQoWcGFwZXJfc2V0dGluZ19wb3NpdGlvbhgZIAEoCzI5LlJvZGVtLkNv",
            "bW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhblBhcGVyU2V0dGluZ1Bvc2l0",
            "aW9uEl0KEmNvbG9yX3RvbmVfZGVmYXVsdBgaIAMoCzJBLlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5LkNvbG9yVG9u",
            "ZURlZmF1bHQSXwoWbW9ub190aHJlc2hvbGRfZGVmYXVsdBgbIAEoCzI/LlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5",
            "LlBhcmFtZXRlclJhbmdlEmsKImVycm9yX2RpZmZ1c2lvbl9icmlnaHRuZXNz",
            "X2RlZmF1bHQYHCABKAsyPy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNl",
            "RnVuYy5TY2FuQ2FwYWJpbGl0eS5QYXJhbWV0ZXJSYW5nZRJpCiBlcnJvcl9k",
            "aWZmdXNpb25fY29udHJhc3RfZGVmYXVsdBgdIAEoCzI/LlJvZGVtLkNvbW1v",
            "bi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5LlBhcmFtZXRl",
            "clJhbmdlEmAKFXRydWVncmF5X3RvbmVfZGVmYXVsdBgeIAMoCzJBLlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5LkNv",
            "bG9yVG9uZURlZmF1bHQSWQoQZWRnZV9jdXRfZGVmYXVsdBgfIAEoCzI/LlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5",
            "LkVkZ2VDdXREZWZhdWx0El0KFG1vaXJlX2ZpbHRlcl9kZWZhdWx0GCAgASgL",
            "Mj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNhcGFi",
            "aWxpdHkuUGFyYW1ldGVyUmFuZ2USfQondW5hdmFpbGFibGVfZnVuY3Rpb25z",
            "X2Zvcl9lYWNoX2Z1bmN0aW9uGCEgAygLMkwuUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRWxlbWVudC5TY2FuVW5hdmFpbGFibGVGdW5jdGlvbnNGb3JBZHZh",
            "bmNlZEZ1bmN0aW9uEmgKGGxvd19zcGVlZF9tb2RlX3BhcmFtZXRlchgiIAEo",
            "CzJGLlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBh",
            "YmlsaXR5Lkxvd1NwZWVkTW9kZVBhcmFtZXRlchJMCg9jb21tYW5kX3ZlcnNp",
            "b24YIyABKA4yMy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNj",
            "YW5Db21tYW5kVmVyc2lvbhJdCh5mdW5jdGlvbnNfbm90X3N1cHBvcnRlZF9k",
            "dXBsZXgYJCADKA4yNS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50",
            "LlNjYW5BZHZhbmNlZEZ1bmN0aW9uEioKG3VzZXJfYXV0aGVudGljYXRpb25f",
            "c3VwcG9ydBglIAEoCDoFZmFsc2USIQoSaXNfZml4ZWRfdXNlcl9uYW1lGCYg",
            "ASgIOgVmYWxzZRIXCg9maXhlZF91c2VyX25hbWUYJyABKAka/QMKEENvbG9y",
            "VG9uZURlZmF1bHQSTAoPY29sb3JfdG9uZV9tb2RlGAEgAigOMjMuUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNvbG9yVG9uZU1vZGUS",
            "UwoKYnJpZ2h0bmVzcxgCIAIoCzI/LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9y",
            "LkJhc2VGdW5jLlNjYW5DYXBhYmlsaXR5LlBhcmFtZXRlclJhbmdlElEKCGNv",
            "bnRyYXN0GAMgAigLMj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1",
            "bmMuU2NhbkNhcGFiaWxpdHkuUGFyYW1ldGVyUmFuZ2USTwoGc2hhZG93GAQg",
            "AigLMj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNh",
            "cGFiaWxpdHkuUGFyYW1ldGVyUmFuZ2USUgoJaGlnaGxpZ2h0GAUgAigLMj8u",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNhcGFiaWxp",
            "dHkuUGFyYW1ldGVyUmFuZ2USTgoFZ2FtbWEYBiACKAsyPy5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5CYXNlRnVuYy5TY2FuQ2FwYWJpbGl0eS5QYXJhbWV0",
            "ZXJSYW5nZRrgAwoORWRnZUN1dERlZmF1bHQSUAoHbGVmdF9tbRgBIAIoCzI/",
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkJhc2VGdW5jLlNjYW5DYXBhYmls",
            "aXR5LlBhcmFtZXRlclJhbmdlElEKCHJpZ2h0X21tGAIgAigLMj8uUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNhcGFiaWxpdHkuUGFy",
            "YW1ldGVyUmFuZ2USTwoGdG9wX21tGAMgAigLMj8uUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuQmFzZUZ1bmMuU2NhbkNhcGFiaWxpdHkuUGFyYW1ldGVyUmFu",
            "Z2USUgoJYm90dG9tX21tGAQgAigLMj8uUm9kZW0uQ29tbW9uLkRlc2NyaXB0",
            "b3IuQmFzZUZ1bmMuU2NhbkNhcGFiaWxpdHkuUGFyYW1ldGVyUmFuZ2USKAog",
            "aXNfcmV2ZXJzZWRfc2lnbl9vZl9kZXZpY2VfcGFuZWwYBSACKAgSWgogYXZh",
            "aWxhYmxlX2VkZ2VfY3V0X3BhcGVyX3NvdXJjZXMYDCADKA4yMC5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5QYXBlclNvdXJjZRo7Cg5Q",
            "YXJhbWV0ZXJSYW5nZRIPCgdkZWZhdWx0GAEgAigFEgsKA21pbhgCIAIoBRIL",
            "CgNtYXgYAyACKAUaQwoVTG93U3BlZWRNb2RlUGFyYW1ldGVyEhAKCGludGVy",
            "dmFsGAEgAigNEgsKA21pbhgCIAIoDRILCgNtYXgYAyACKA0qSAoRU2NhbkNv",
            "bG9yVG9uZU1vZGUSGgoWQ09MT1JUT05FTU9ERV9ET0NVTUVOVBAAEhcKE0NP",
            "TE9SVE9ORU1PREVfUEhPVE8QAUJCCjBjb20uYnJvdGhlci5wbnMucm9kZW0u",
            "Y29tbW9uLmRlc2NyaXB0b3IuYmFzZWZ1bmNCDlNjYW5DYXBhYmlsaXR5"));
      // The library calls this callback after it has built and cross-linked the file descriptor
      // from the bytes. The registry it returns is what the library uses to resolve extensions
      // that are referenced in the file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because the next line reads the message list through the Descriptor
        // property, which returns this field.
        descriptor = root;
        // MessageTypes follows the order of messages in the serialized bytes. Index 0 must
        // therefore be the scan-capability message; a different order would bind the accessor
        // table below to the wrong type.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor = Descriptor.MessageTypes[0];
        // The library pairs the property names with the message's fields by position, so name i
        // gets field i's accessor. Each name must match a property on the message and builder,
        // spelled exactly as given, including AvaliableLanguagesForImageProcessing. Inserting,
        // dropping or reordering a name shifts every accessor after it onto the wrong field.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor,
                new string[] { "AvailableDocumentSizesUnknown", "AvailableDocumentSizesFB", "AvailableDocumentSizesADF", "AvailableDocumentSizesAuto", "MaxCustomDocumentSize", "OpticalResolution", "Resolutions", "ScanColorTypes", "DuplexSupport", "ScanPagesSpecifySupport", "DataTransferModes", "AvailableCheckDocumentPaperSources", "SaveFileTypes", "AdvancedFunctions", "ImageQualityFunctions", "SerializableData", "AvaliableLanguagesForImageProcessing", "AvailableDocumentSizesADFDuplex", "SupportPushScans", "PowerSources", "UnavailableResolutionsForEachFunction", "UnavailableResolutionsForEachDocumentSize", "UnavailableDocumentSizesForEachFunction", "DocumentSizesNotSupportedDuplex", "PaperSettingPosition", "ColorToneDefault", "MonoThresholdDefault", "ErrorDiffusionBrightnessDefault", "ErrorDiffusionContrastDefault", "TruegrayToneDefault", "EdgeCutDefault", "MoireFilterDefault", "UnavailableFunctionsForEachFunction", "LowSpeedModeParameter", "CommandVersion", "FunctionsNotSupportedDuplex", "UserAuthenticationSupport", "IsFixedUserName", "FixedUserName" });
        // Nested types are indexed in declaration order within the top-level message. The six
        // names here bind ColorToneMode, then Brightness, Contrast, Shadow, Highlight and Gamma to
        // the first through sixth fields, in that order.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor.NestedTypes[0];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__Descriptor,
                new string[] { "ColorToneMode", "Brightness", "Contrast", "Shadow", "Highlight", "Gamma" });
        // Index 1 of the nested types. The six names bind the four millimetre margins, then
        // IsReversedSignOfDevicePanel, then AvailableEdgeCutPaperSources, in field order.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_EdgeCutDefault__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor.NestedTypes[1];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_EdgeCutDefault__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_EdgeCutDefault__Descriptor,
                new string[] { "LeftMm", "RightMm", "TopMm", "BottomMm", "IsReversedSignOfDevicePanel", "AvailableEdgeCutPaperSources" });
        // Index 2 of the nested types. The same positional name-to-field pairing applies: Default,
        // Min and Max must stay in the order their fields appear.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor.NestedTypes[2];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ParameterRange__Descriptor,
                new string[] { "Default", "Min", "Max" });
        // Index 3 is the last nested type read here. Its three names pair with its fields in
        // order, so Interval binds to the first field and Max to the third.
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__Descriptor = internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor.NestedTypes[3];
        internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter, global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_LowSpeedModeParameter__Descriptor,
                new string[] { "Interval", "Min", "Max" });
        // A new, empty registry is made on each build. Every file's registration method then adds
        // to this one instance.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file's own registration runs first but adds nothing. The calls below add whatever
        // each dependency file registers.
        RegisterAllExtensions(registry);
        // The registration calls name the same element files passed as dependencies further down.
        // This keeps extensions from every imported file resolvable when the library reads this
        // file's fields.
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.RectSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ResolutionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanColorTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanDataTransferModeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanPaperSourceElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.FileTypeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanImageQualityFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanSupportPushScanElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanPowerSourceElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunctionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanPaperSettingPositionElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.ScanCommandVersionElement.RegisterAllExtensions(registry);
        // Handing the registry back lets the library finish setting up the descriptor with
        // extensions from all the dependencies in view.
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so every dependency is fully built before this file is. The library checks the array
      // against the dependency list held in the bytes by count and by position, so a missing,
      // extra or reordered entry throws during the build. The assigner is called only after that
      // build succeeds.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::Elravo.Common.Descriptor.Element.DocumentSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.RectSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ResolutionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanColorTypeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanDataTransferModeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanPaperSourceElement.Descriptor, global::Elravo.Common.Descriptor.Element.FileTypeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanAdvancedFunctionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanImageQualityFunctionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanSupportPushScanElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanPowerSourceElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunctionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunctionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanPaperSettingPositionElement.Descriptor, global::Elravo.Common.Descriptor.Element.ScanCommandVersionElement.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
