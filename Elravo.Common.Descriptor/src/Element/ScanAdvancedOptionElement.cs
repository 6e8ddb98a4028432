#pragma warning disable 1591, 0612
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  /// <summary>
  /// Debuggers treat this class as non-user code, so stepping with Just My Code enabled passes over
  /// the static constructor and accessors instead of stopping inside them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ScanAdvancedOptionElement {
  
    #region Static variables
    /// <summary>
    /// Message descriptor for ScanAdvancedOption. It stays null until the assigner runs during
    /// static construction, then holds the first message type of this file and is not written
    /// again.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_ScanAdvancedOption__Descriptor;
    /// <summary>
    /// Pairs each field of the message descriptor with the matching property on ScanAdvancedOption
    /// and on its Builder. It is created in the assigner from the descriptor field above, so it can
    /// only be built after that field is set.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanAdvancedOption, global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.Builder> internal__static_Elravo_Common_Descriptor_Element_ScanAdvancedOption__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Because the class declares a static constructor, reading this property from outside first
    /// runs that constructor, so external callers get the fully built descriptor. Inside the
    /// assigner it is read right after the backing field is set, which is why that order matters
    /// there.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor; written once, by the assigner, with the root descriptor the
    /// library builds.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Extension registration
    /// <summary>
    /// The body is empty, so a call leaves the registry exactly as it was; the assigner still calls
    /// it together with the registrations of the imported files.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    /// <summary>
    /// Runs once, before the first access to any member of the class. If decoding or building
    /// throws here, the runtime reports a TypeInitializationException, and every later use of this
    /// class fails the same way instead of retrying.
    /// </summary>
    static ScanAdvancedOptionElement() {
      // The pieces are joined first and only the whole text is decoded, so where the string is
      // split has no effect. A character outside the Base64 alphabet or a bad length would make
      // FromBase64String throw a FormatException at this point. The resulting bytes are the
      // serialized file descriptor passed on below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9TY2FuQWR2YW5jZWRPcHRpb25FbGVtZW50LnByb3RvEh9Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50GhlFZGdlUmVjdFNpemVFbGVtZW50LnBy",
            "b3RvGh9Ecm9wT3V0Q3VzdG9tQ29sb3JFbGVtZW50LnByb3RvGhVNZXRhZGF0",
            "YVNldHRpbmcucHJvdG8aF1NlcGFyYXRpb25TZXR0aW5nLnByb3RvGhZJbmRl",
            "eEZpbGVTZXR0aW5nLnByb3RvIoorChJTY2FuQWR2YW5jZWRPcHRpb24SigEK",
            "GnNjYW5fZG91YmxlX2ZlZWRfZGV0ZWN0aW9uGAEgASgOMksuUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuQWR2YW5jZWRPcHRpb24uU2Nh",
            "bkRvdWJsZUZlZWREZXRlY3Rpb246GURPVUJMRUZFRURfREVURUNUSU9OX05P",
            "TkUSIgoTYXV0b19zaXplX2RldGVjdGlvbhgCIAEoCDoFZmFsc2USGgoLYXV0",
            "b19kZXNrZXcYAyABKAg6BWZhbHNlEiEKEmF1dG9fZGlzY2FyZF9ibGFuaxgE",
            "IAEoCDoFZmFsc2USIwoYYXV0b19kaXNjYXJkX2JsYW5rX2xldmVsGB0gASgF",
            "OgE1EmYKD3NjYW5fZHJvcF9jb2xvchgFIAEoDjI9LlJvZGVtLkNvbW1vbi5E",
            "ZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFkdmFuY2VkT3B0aW9uLkRyb3BDb2xv",
            "cjoORFJPUENPTE9SX05PTkUSGgoLYXV0b19yb3RhdGUYBiABKAg6BWZhbHNl",
            "EiIKF2F1dG9fcm90YXRlX2xhbmd1YWdlX2lkGAsgASgFOgEwEh0KFWF1dG9f",
            "cm90YXRlX2xhbmd1YWdlcxghIAMoCRIeCg9kZXRlY3RfcGFnZV9lbmQYDCAB",
            "KAg6BWZhbHNlEmsKDXJvdGFnZV9kZWdyZWUYByABKA4yQC5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5BZHZhbmNlZE9wdGlvbi5Sb3Rh",
            "dGVEZWdyZWU6ElJPVEFURV9DTE9DS1dJU0VfMBIeCg90aGlja190ZXh0X2Zs",
            "YWcYESABKAg6BWZhbHNlEhsKEHRoaWNrX3RleHRfbGV2ZWwYEiABKAU6ATAS",
            "HwoQZG90X3RleHRfY29tYmluZRgTIAEoCDoFZmFsc2USIAoRZWRnZV9lbmhh",
            "bmNlX2ZsYWcYFCABKAg6BWZhbHNlEh0KEmVkZ2VfZW5oYW5jZV9sZXZlbBgV",
            "IAEoBToBMBIgChFyZWR1Y2Vfbm9pc2VfZmxhZxgWIAEoCDoFZmFsc2USHQoS",
            "cmVkdWNlX25vaXNlX2xldmVsGBcgASgFOgEwEhwKDWVkZ2VfY3V0X2ZsYWcY",
            "GCABKAg6BWZhbHNlEkQKDWVkZ2VfY3V0X3JlY3QYGSABKAsyLS5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LkVkZ2VSZWN0U2l6ZRIdCg5lZGdl",
            "X2ZpbGxfZmxhZxgaIAEoCDoFZmFsc2USRQoOZWRnZV9maWxsX3JlY3QYGyAB",
            "KAsyLS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LkVkZ2VSZWN0",
            "U2l6ZRJdCg9lZGdlX2ZpbGxfY29sb3IYHCABKA4yPS5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5FbGVtZW50LlNjYW5BZHZhbmNlZE9wdGlvbi5GaWxsQ29s",
            "b3I6BVdISVRFElIKFWRyb3Bfb3V0X2N1c3RvbV9jb2xvchgfIAEoCzIzLlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuRHJvcE91dEN1c3RvbUNv",
            "bG9yEicKGE9CU09MRVRFX2NvbXBsZXRpb25fMmluMRgIIAEoCDoFZmFsc2US",
            "HgoPY29tcGxldGlvbl8xdG8yGAkgASgIOgVmYWxzZRIeCg9jb3B5X2NvbG9y",
            "X3NjYW4YCiABKAg6BWZhbHNlEh0KDnNtb290aGluZ19mbGFnGA0gASgIOgVm",
            "YWxzZRIaCg9zbW9vdGhpbmdfbGV2ZWwYDiABKAU6ATASbwoOc21vb3RoaW5n",
            "X3R5cGUYICABKA4yQS5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50",
            "LlNjYW5BZHZhbmNlZE9wdGlvbi5TbW9vdGhpbmdUeXBlOhRCTEVFRFRIUk9V",
            "R0hfUkVNT1ZBTBIuCh9kZXZpY2VfYmFja19ncm91bmRfcmVtb3ZhbF9mbGFn",
            "GA8gASgIOgVmYWxzZRIrCiBkZXZpY2VfYmFja19ncm91bmRfcmVtb3ZhbF9s",
            "ZXZlbBgQIAEoBToBMBIfChBhZGZfY2FycmllX3NoZWV0GCIgASgIOgVmYWxz",
            "ZRIgChFwbGFzdGljX2NhcmRfZmxhZxgjIAEoCDoFZmFsc2USJAoVbGFiZWxf",
            "Y29weV9jb2xvcl9zY2FuGCQgASgIOgVmYWxzZRInChhiYXJjb2RlX3V0aWxp",
            "dHlfc3VwcHBvcnQYJSABKAg6BWZhbHNlEicKGHBsYXN0aWNfY2FyZF9pbnZl",
            "cnRfYmFjaxgmIAEoCDoFZmFsc2UScwoYcGxhc3RpY19jYXJkXzJpbjFfbWV0",
            "aG9kGCcgASgOMkIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5T",
            "Y2FuQWR2YW5jZWRPcHRpb24uU2NhbjJpbjFNZXRob2Q6DUZST05UX09OX0xF",
            "RlQSeAoacGxhc3RpY19jYXJkX3JvdGFnZV9kZWdyZWUYKCABKA4yQC5Sb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5BZHZhbmNlZE9wdGlv",
            "bi5Sb3RhdGVEZWdyZWU6ElJPVEFURV9DTE9DS1dJU0VfMBJiChBzY2FuXzJp",
            "bjFfbWV0aG9kGCkgASgOMkIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxl",
            "bWVudC5TY2FuQWR2YW5jZWRPcHRpb24uU2NhbjJpbjFNZXRob2Q6BE5PTkUS",
            "IwoUY29udGludW91c19zY2FuX2ZsYWcYKiABKAg6BWZhbHNlEiEKEm1vaXJl",
            "X3JlbW92YWxfZmxhZxgrIAEoCDoFZmFsc2USIgoTcm9kZW1fdHdvaW5vbmVf",
            "ZmxhZxgsIAEoCDoFZmFsc2UScAoVcm9kZW1fdHdvaW5vbmVfbWV0aG9kGC0g",
            "ASgOMkIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuQWR2",
            "YW5jZWRPcHRpb24uU2NhbjJpbjFNZXRob2Q6DUZST05UX09OX0xFRlQSIAoR",
            "bW9pcmVfZmlsdGVyX2ZsYWcYLiABKAg6BWZhbHNlEh0KEm1vaXJlX2ZpbHRl",
            "cl9sZXZlbBgvIAEoBToBMBIkChVsZXR0ZXJfbGVnYWxfbWl4X21vZGUYMCAB",
            "KAg6BWZhbHNlEh0KDmxvd19zcGVlZF9tb2RlGDEgASgIOgVmYWxzZRIkChls",
            "b3dfc3BlZWRfbW9kZV9kZWxheV90aW1lGDIgASgNOgEwEi8KIHNob3dfZGlz",
            "Y2FyZGVkX2JsYW5rX3BhZ2VzX2NvdW50GDMgASgIOgVmYWxzZRIcCg1tYW51",
            "YWxfcm90YXRlGDQgASgIOgVmYWxzZRJyChRtYW51YWxfcm90YXRlX2RlZ3Jl",
            "ZRg1IAEoDjJALlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2Nh",
            "bkFkdmFuY2VkT3B0aW9uLlJvdGF0ZURlZ3JlZToSUk9UQVRFX0NMT0NLV0lT",
            "RV8wEiEKEnB1bmNoX2hvbGVfcmVtb3ZhbBg2IAEoCDoFZmFsc2USawodcHVu",
            "Y2hfaG9sZV9yZW1vdmFsX2ZpbGxfY29sb3IYNyABKA4yPS5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5FbGVtZW50LlNjYW5BZHZhbmNlZE9wdGlvbi5GaWxs",
            "Q29sb3I6BVdISVRFEiQKFWJsYWNrX3doaXRlX2ludmVyc2lvbhg4IAEoCDoF",
            "ZmFsc2USIQoScnVsZWRfbGluZV9yZW1vdmFsGDkgASgIOgVmYWxzZRJtChxy",
            "dWxlZF9saW5lX3JlbW92YWxfZGlyZWN0aW9uGDogASgOMj0uUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TY2FuQWR2YW5jZWRPcHRpb24uRGly",
            "ZWN0aW9uOghWRVJUSUNBTBIpCh1ydWxlZF9saW5lX3JlbW92YWxfbWluX2xl",
            "bmd0aBg7IAEoDToCMTASLQogcnVsZWRfbGluZV9yZW1vdmFsX2Rhc2hlZF9s",
            "ZW5ndGgYPCABKAI6AzAuNBI0CiVjb250aW51b3VzX3NjYW5fcmVzdW1lX3Rp",
            "bWluZ19pc19hdXRvGD0gASgIOgVmYWxzZRIkChhjb250aW51b3VzX3NjYW5f",
            "dGltZV9vdXQYPiABKA06AjEwEiUKGmNvbnRpbnVvdXNfc2Nhbl9mZWVkX2Rl",
            "bGF5GD8gASgNOgExEkoKEG1ldGFkYXRhX3NldHRpbmcYQCABKAsyMC5Sb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5FbGVtZW50Lk1ldGFkYXRhU2V0dGluZxIY",
            "CglpbXByaW50ZXIYQSABKAg6BWZhbHNlEmYKFGltcHJpbnRlcl9wcmludF9w",
            "YWdlGEIgASgOMj0uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5T",
            "Y2FuQWR2YW5jZWRPcHRpb24uUHJpbnRQYWdlOglBTExfUEFHRVMSGAoQaW1w",
            "cmludGVyX3N0cmluZxhDIAEoCRItCh5pbXByaW50ZXJfdXNlX2VuZ2xpc2hf",
            "Y2FsZW5kYXIYRCABKAg6BWZhbHNlEmAKEmltcHJpbnRlcl9wb3NpdGlvbhhF",
            "IAEoDjI8LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFk",
            "dmFuY2VkT3B0aW9uLlBvc2l0aW9uOgZDRU5URVISJgobaW1wcmludGVyX2N1",
            "c3RvbV9wb3NpdGlvbl94GEYgASgNOgEwEiYKG2ltcHJpbnRlcl9jdXN0b21f",
            "cG9zaXRpb25feRhHIAEoDToBMBJ1ChdpbXByaW50ZXJfcm90YXRlX2RlZ3Jl",
            "ZRhIIAEoDjJALlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2Nh",
            "bkFkdmFuY2VkT3B0aW9uLlJvdGF0ZURlZ3JlZToSUk9UQVRFX0NMT0NLV0lT",
            "RV8wEhYKDmltcHJpbnRlcl9mb250GEkgASgJEh8KE2ltcHJpbnRlcl9mb250",
            "X3NpemUYSiABKA06AjExElwKD2ltcHJpbnRlcl9zdHlsZRhLIAEoDjI5LlJv",
            "ZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuU2NhbkFkdmFuY2VkT3B0",
            "aW9uLlN0eWxlOghTVEFOREFSRBIfChRpbXByaW50ZXJfYnJpZ2h0bmVzcxhM",
            "IAEoAjoBMBIhChZpbXByaW50ZXJfdHJhbnNwYXJlbmN5GE0gASgNOgEwEmwK",
            "EHNjYW5fMXRvMl9tZXRob2QYTiABKA4yQi5Sb2RlbS5Db21tb24uRGVzY3Jp",
            "cHRvci5FbGVtZW50LlNjYW5BZHZhbmNlZE9wdGlvbi5TY2FuMXRvMk1ldGhv",
            "ZDoOU1BMSVRfVkVSVElDQUwSTgoSc2VwYXJhdGlvbl9zZXR0aW5nGE8gASgL",
            "MjIuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5TZXBhcmF0aW9u",
            "U2V0dGluZxJNChJpbmRleF9maWxlX3NldHRpbmcYUCABKAsyMS5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5FbGVtZW50LkluZGV4RmlsZVNldHRpbmcSKQoa",
            "aW1wcmludGVyX2lzX2FkdmFuY2VkX3J1bGUYUSABKAg6BWZhbHNlIsYBChdT",
            "Y2FuRG91YmxlRmVlZERldGVjdGlvbhIgChxET1VCTEVGRUVEX0RFVEVDVElP",
            "Tl9VTktOT1dOEAASHQoZRE9VQkxFRkVFRF9ERVRFQ1RJT05fTk9ORRABEiMK",
            "H0RPVUJMRUZFRURfREVURUNUSU9OX1VMVFJBU09OSUMQAhIiCh5ET1VCTEVG",
            "RUVEX0RFVEVDVElPTl9CWV9MRU5HVEgQAxIhCh1ET1VCTEVGRUVEX0RFVEVD",
            "VElPTl9JTkZSQVJFRBAEIpICCglEcm9wQ29sb3ISEgoORFJPUENPTE9SX05P",
            "TkUQABIRCg1EUk9QQ09MT1JfUkVEEAESEwoPRFJPUENPTE9SX0dSRUVOEAIS",
            "EgoORFJPUENPTE9SX0JMVUUQAxITCg9EUk9QQ09MT1JfV0hJVEUQBBISCg5E",
            "Uk9QQ09MT1JfQ1lBThAFEhUKEURST1BDT0xPUl9NQUdFTlRBEAYSFAoQRFJP",
            "UENPTE9SX1lFTExPVxAHEhMKD0RST1BDT0xPUl9CTEFDSxAIEh0KGURST1BD",
            "T0xPUl9DSFJPTUFUSUNfQ09MT1IQCRIVChFEUk9QQ09MT1JfVU5LTk9XThAK",
            "EhQKEERST1BDT0xPUl9DVVNUT00QCyKmAQoMUm90YXRlRGVncmVlEhYKElJP",
            "VEFURV9DTE9DS1dJU0VfMBAAEhcKE1JPVEFURV9DTE9DS1dJU0VfOTAQARIY",
            "ChRST1RBVEVfQ0xPQ0tXSVNFXzE4MBACEhgKFFJPVEFURV9DTE9DS1dJU0Vf",
            "MjcwEAMSFwoTUk9UQVRFX0NMT0NLV0lTRV80NRAEEhgKFFJPVEFURV9DTE9D",
            "S1dJU0VfMzE1EAUiMgoJRmlsbENvbG9yEgkKBVdISVRFEAASCQoFQkxBQ0sQ",
            "ARIPCgtORUFSQllDT0xPUhACIlEKDVNtb290aGluZ1R5cGUSGAoUQkxFRURU",
            "SFJPVUdIX1JFTU9WQUwQABImCiJCQUNLR1JPVU5EX0FORF9CTEVFRFRIUk9H",
            "SF9SRU1PVkFMEAEiPwoOU2NhbjJpbjFNZXRob2QSCAoETk9ORRAAEhEKDUZS",
            "T05UX09OX0xFRlQQARIQCgxGUk9OVF9PTl9UT1AQAiJKCg5TY2FuMXRvMk1l",
            "dGhvZBIOCgpTUExJVF9OT05FEAASEgoOU1BMSVRfVkVSVElDQUwQARIUChBT",
            "UExJVF9IT1JJWk9OVEFMEAIiLwoJUHJpbnRQYWdlEhMKD0ZJUlNUX1BBR0Vf",
            "T05MWRAAEg0KCUFMTF9QQUdFUxABIjcKCFBvc2l0aW9uEgcKA1RPUBAAEgoK",
            "BkNFTlRFUhABEgoKBkJPVFRPTRACEgoKBkNVU1RPTRADIi8KBVN0eWxlEgwK",
            "CFNUQU5EQVJEEAASDgoKVU5ERVJfTElORRABEggKBEJPTEQQAiIzCglEaXJl",
            "Y3Rpb24SDAoIVkVSVElDQUwQABIOCgpIT1JJWk9OVEFMEAESCAoEQk9USBAC",
            "QkUKL2NvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5l",
            "bGVtZW50QhJTY2FuQWR2YW5jZWRPcHRpb24="));
      // The library invokes this callback with the root descriptor it built. The steps inside run
      // in a fixed order because each later step reads what an earlier one stored.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment must come before the next line, because the Descriptor property returns
        // this field. If the two were swapped, MessageTypes would be read through a null reference
        // and throw a NullReferenceException.
        descriptor = root;
        // Takes the first top-level message type of the file, which the field name and the
        // accessor table below both treat as ScanAdvancedOption.
        internal__static_Elravo_Common_Descriptor_Element_ScanAdvancedOption__Descriptor = Descriptor.MessageTypes[0];
        // The string array lists property names without accessor prefixes, and the table matches
        // them to the descriptor's fields in order. For example, the first field is bound to the
        // ScanDoubleFeedDetection members of the message and of its builder. Adding, removing or
        // reordering a field in the descriptor therefore needs the same change here, or fields end
        // up bound to the wrong properties.
        internal__static_Elravo_Common_Descriptor_Element_ScanAdvancedOption__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.ScanAdvancedOption, global::Elravo.Common.Descriptor.Element.ScanAdvancedOption.Builder>(internal__static_Elravo_Common_Descriptor_Element_ScanAdvancedOption__Descriptor,
                new string[] { "ScanDoubleFeedDetection", "AutoSizeDetection", "AutoDeskew", "AutoDiscardBlank", "AutoDiscardBlankLevel", "ScanDropColor", "AutoRotate", "AutoRotateLanguageId", "AutoRotateLanguages", "DetectPageEnd", "RotageDegree", "ThickTextFlag", "ThickTextLevel", "DotTextCombine", "EdgeEnhanceFlag", "EdgeEnhanceLevel", "ReduceNoiseFlag", "ReduceNoiseLevel", "EdgeCutFlag", "EdgeCutRect", "EdgeFillFlag", "EdgeFillRect", "EdgeFillColor", "DropOutCustomColor", "OBSOLETECompletion2In1", "Completion1To2", "CopyColorScan", "SmoothingFlag", "SmoothingLevel", "SmoothingType", "DeviceBackGroundRemovalFlag", "DeviceBackGroundRemovalLevel", "AdfCarrieSheet", "PlasticCardFlag", "LabelCopyColorScan", "BarcodeUtilitySuppport", "PlasticCardInvertBack", "PlasticCard2In1Method", "PlasticCardRotageDegree", "Scan2In1Method", "ContinuousScanFlag", "MoireRemovalFlag", "ElravoTwoinoneFlag", "ElravoTwoinoneMethod", "MoireFilterFlag", "MoireFilterLevel", "LetterLegalMixMode", "LowSpeedMode", "LowSpeedModeDelayTime", "ShowDiscardedBlankPagesCount", "ManualRotate", "ManualRotateDegree", "PunchHoleRemoval", "PunchHoleRemovalFillColor", "BlackWhiteInversion", "RuledLineRemoval", "RuledLineRemovalDirection", "RuledLineRemovalMinLength", "RuledLineRemovalDashedLength", "ContinuousScanResumeTimingIsAuto", "ContinuousScanTimeOut", "ContinuousScanFeedDelay", "MetadataSetting", "Imprinter", "ImprinterPrintPage", "ImprinterString", "ImprinterUseEnglishCalendar", "ImprinterPosition", "ImprinterCustomPositionX", "ImprinterCustomPositionY", "ImprinterRotateDegree", "ImprinterFont", "ImprinterFontSize", "ImprinterStyle", "ImprinterBrightness", "ImprinterTransparency", "Scan1To2Method", "SeparationSetting", "IndexFileSetting", "ImprinterIsAdvancedRule" });
        // A new registry is created on each build and is handed back to the library as the
        // delegate's result.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The registrations of every imported file are added as well, so extensions declared in
        // those files are known when the library resolves this file.
        global::Elravo.Common.Descriptor.Element.EdgeRectSizeElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.DropOutCustomColorElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.MetadataSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.Proto.IndexFileSetting.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so all imported files are built before this one. The array must correspond to the
      // dependencies recorded in the encoded bytes; the library compares them while building and
      // fails if they disagree.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Element.EdgeRectSizeElement.Descriptor, global::Elravo.Common.Descriptor.Element.DropOutCustomColorElement.Descriptor, global::Elravo.Common.Descriptor.Element.Proto.MetadataSetting.Descriptor, global::Elravo.Common.Descriptor.Element.Proto.SeparationSetting.Descriptor, global::Elravo.Common.Descriptor.Element.Proto.IndexFileSetting.Descriptor, 
          }, assigner);
    }
    
  }
  
}

#endregion Designer generated code
