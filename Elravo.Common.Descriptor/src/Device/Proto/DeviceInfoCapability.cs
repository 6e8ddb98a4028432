/*
 * Builds the protocol buffer file descriptor for the DeviceInfoCapability message once per
 * application domain and publishes it through static fields. The static constructor decodes an
 * embedded serialized descriptor and hands it to the library together with the
 * DeviceConnectionInfo descriptor it depends on. The library then passes the finished root to an
 * assigner callback. That callback stores the root, picks out the message descriptor, builds an
 * accessor table keyed by property names, and returns an extension registry that also pulls in the
 * dependency's extensions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  #region Static variables
  /// <summary>
  /// The debugger treats this class as non-user code, so stepping skips over its members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DeviceInfoCapability {
      /// <summary>
      /// Null until the assigner runs inside the static constructor; afterwards it holds the first
      /// message type of the built file.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__Descriptor;
      /// <summary>
      /// Pairs that message's fields with properties on the message and its builder; it is set
      /// right after the field above, and only from the assigner.
      /// </summary>
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability, global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder> internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__FieldAccessorTable;
  
    #region Extensions
    /// <summary>
    /// The body is empty, so this file registers nothing; the assigner below still calls it before
    /// it adds the dependency's extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this from outside first runs the static constructor, so callers get the built root.
    /// If that constructor threw, every access raises TypeInitializationException instead.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor
    static DeviceInfoCapability() {
      // The Base64 text is split into pieces only for length, and string.Concat rejoins them
      // before decoding, so the break points carry no meaning. Malformed text makes
      // FromBase64String throw a FormatException from the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpEZXZpY2VJbmZvQ2FwYWJpbGl0eS5wcm90bxIeUm9kZW0uQ29tbW9uLkRl",
            "c2NyaXB0b3IuRGV2aWNlGhpEZXZpY2VDb25uZWN0aW9uSW5mby5wcm90byL1",
            "CwoURGV2aWNlSW5mb0NhcGFiaWxpdHkSEQoJdW5pcXVlX2lkGAEgASgJEhIK",
            "Cm1vZGVsX25hbWUYAiABKAkSTQoPY29ubmVjdGlvbl9pbmZvGAMgASgLMjQu",
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRGV2aWNlLkRldmljZUNvbm5lY3Rp",
            "b25JbmZvEmEKE3N1cHBvcnRlZF9mdW5jdGlvbnMYBCADKA4yRC5Sb2RlbS5D",
            "b21tb24uRGVzY3JpcHRvci5EZXZpY2UuRGV2aWNlSW5mb0NhcGFiaWxpdHku",
            "U3VwcG9ydEZ1bmN0aW9uElUKCGNhdGVnb3J5GAUgASgOMkMuUm9kZW0uQ29t",
            "bW9uLkRlc2NyaXB0b3IuRGV2aWNlLkRldmljZUluZm9DYXBhYmlsaXR5LkRl",
            "dmljZUNhdGVnb3J5EhMKC3ZlbmRvcl9uYW1lGAYgASgJElYKDGRldmljZV9z",
            "dGF0ZRgHIAEoDjJALlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkRldmljZS5E",
            "ZXZpY2VJbmZvQ2FwYWJpbGl0eS5EZXZpY2VTdGF0ZRIVCg1zZXJpYWxfbnVt",
            "YmVyGAggASgJEhEKCWRldmljZV9pZBgJIAEoCRITCgtkZXZpY2VfaWNvbhgK",
            "IAEoCRJSCgpwYW5lbF90eXBlGAsgASgOMj4uUm9kZW0uQ29tbW9uLkRlc2Ny",
            "aXB0b3IuRGV2aWNlLkRldmljZUluZm9DYXBhYmlsaXR5LlBhbmVsVHlwZRIx",
            "CiludW1iZXJfb2ZfYnV0dG9uc19mb3JfYnV0dG9uX3JlZ2lzdHJhdGlvbhgM",
            "IAEoBRJhChJib2xfYXV0aF9wYW5lbHR5cGUYDSABKA4yRS5Sb2RlbS5Db21t",
            "b24uRGVzY3JpcHRvci5EZXZpY2UuRGV2aWNlSW5mb0NhcGFiaWxpdHkuQm9s",
            "QXV0aFBhbmVsVHlwZRIbCgxJc1N1cHBvcnRJUFMYDiABKAg6BWZhbHNlEh4K",
            "D2lzX25ld19maXJtd2FyZRgPIAEoCDoFZmFsc2USHAoUbG9jYWxpemF0aW9u",
            "X2NvdW50cnkYECABKAkSJAoVaXNfSVBQX2RyaXZlcl9pc191c2VkGBEgASgI",
            "OgVmYWxzZRIgChFpc19oaWdoX2VuZF9tb2RlbBgSIAEoCDoFZmFsc2UiigIK",
            "D1N1cHBvcnRGdW5jdGlvbhIJCgVQUklOVBAAEggKBFNDQU4QARIHCgNGQVgQ",
            "AhIKCgZTVEFUVVMQAxIQCgxEQVRBX0NPTlRST0wQBBILCgdFU1BSSU5UEAUS",
            "DAoIV09SS0ZMT1cQBhILCgdQSE9FTklYEAcSBwoDRVdTEAgSDwoLSFRUUE9W",
            "RVJVU0IQCRIOCgpSRU1PVEVDT1BZEAoSCgoGQk9DTE9HEAsSFAoQTUlCU0VU",
            "VklBUEhPRU5JWBAMEhYKEkJVVFRPTlJFR0lTVFJBVElPThANEhwKGEZJUk1X",
            "QVJFVVBEQVRFVklBUEhPRU5JWBAOEhEKDVBKTFZJQVBIT0VOSVgQDyJ2Cg5E",
            "ZXZpY2VDYXRlZ29yeRIKCgZJTktKRVQQABIQCgxMQVNFUl9PUl9MRUQQARIU",
            "ChBET0NVTUVOVF9TQ0FOTkVSEAISCwoHVEhFUk1BTBADEhAKDFVOQ0xBU1NJ",
            "RklFRBAEEhEKDURFTU9OU1RSQVRJT04QBSI2CgtEZXZpY2VTdGF0ZRIYChRW",
            "QUxJREFUSU9OX0NPTVBMRVRFRBAAEg0KCVVQREFUQUJMRRABIi0KCVBhbmVs",
            "VHlwZRILCgdVTktOT1dOEAASBwoDTEVEEAESCgoGTk9UTEVEEAIihwEKEEJv",
            "bEF1dGhQYW5lbFR5cGUSEQoNVU5LTk9XTl9QQU5FTBAAEgYKAlRQEAESEAoM",
            "RUlHSFRFRU5fQ1VSEAISDAoIT05FX0xJTkUQAxIPCgtMRURfMkJVVFRPThAE",
            "EhMKD0xFRF9DT0xPUkJVVFRPThAFEhIKDkxFRF9XSUZJQlVUVE9OEAZCRgou",
            "Y29tLmJyb3RoZXIucG5zLnJvZGVtLmNvbW1vbi5kZXNjcmlwdG9yLmRldmlj",
            "ZUIURGV2aWNlSW5mb0NhcGFiaWxpdHk="));
      // The library calls this delegate with the finished root once it has resolved it against the
      // dependency array.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Reads the root back through the property, which works only because descriptor was
        // assigned on the line before; index 0 is the first message declared in the serialized
        // file.
        internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__Descriptor = Descriptor.MessageTypes[0];
        // The names are paired with the message's fields by position, so all 18 entries must keep
        // the field order and spell the C# property names exactly.
        internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability, global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder>(internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__Descriptor,
                new string[] { "UniqueId", "ModelName", "ConnectionInfo", "SupportedFunctions", "Category", "VendorName", "DeviceState", "SerialNumber", "DeviceId", "DeviceIcon", "PanelType", "NumberOfButtonsForButtonRegistration", "BolAuthPaneltype", "IsSupportIPS", "IsNewFirmware", "LocalizationCountry", "IsIPPDriverIsUsed", "IsHighEndModel", });
        // A fresh registry collects this file's extensions and then those of DeviceConnectionInfo,
        // the only file passed as a dependency below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Device.Proto.DeviceConnectionInfo.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading DeviceConnectionInfo.Descriptor runs that class's static constructor first, so the
      // dependency is built before this file is linked against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Elravo.Common.Descriptor.Device.Proto.DeviceConnectionInfo.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
