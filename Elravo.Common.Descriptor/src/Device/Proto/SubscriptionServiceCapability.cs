/*
 * Builds the protocol buffer file descriptor for the SubscriptionServiceCapability message and its
 * two nested key-value message types. The static constructor decodes the embedded bytes and links
 * them with an empty dependency array, so this file initializes without running any other
 * descriptor class. The assigner stores the root and takes the top-level message descriptor. It
 * then takes the two nested descriptors from that message's NestedTypes list and builds one
 * accessor table per message. ServiceInformation passes this descriptor as a dependency and calls
 * RegisterAllExtensions here, so its initialization triggers this constructor first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  #region Static variables
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SubscriptionServiceCapability {
      /// <summary>
      /// Top-level message descriptor; the two nested descriptors below are read from its
      /// NestedTypes, so this one must be set first.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor;
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Builder> internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__FieldAccessorTable;
      /// <summary>
      /// Descriptor of the nested StringDictionary type, taken from index 0 of the parent's nested
      /// types.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__Descriptor;
      /// <summary>
      /// Accessor table for StringDictionary, built from its two properties Key and Value.
      /// </summary>
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder> internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__FieldAccessorTable;
      /// <summary>
      /// Descriptor of the nested BytesDictionary type, taken from index 1 of the parent's nested
      /// types.
      /// </summary>
      internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__Descriptor;
      /// <summary>
      /// Accessor table for BytesDictionary, built from the same two property names as
      /// StringDictionary.
      /// </summary>
      internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder> internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__FieldAccessorTable;
  
    #region Extensions
    /// <summary>
    /// The body is empty, so when ServiceInformation's assigner calls it, nothing is added to that
    /// registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// The first read from outside runs the static constructor; afterwards the property returns the
    /// same root on every call.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Runs once, on the first access to any static member. If it fails, the runtime remembers the
    /// failure, and every later access throws TypeInitializationException.
    /// </summary>
    static SubscriptionServiceCapability() {
      // The pieces are joined before decoding, so only the whole string has to be valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTdWJzY3JpcHRpb25TZXJ2aWNlQ2FwYWJpbGl0eS5wcm90bxIeUm9kZW0u",
            "Q29tbW9uLkRlc2NyaXB0b3IuRGV2aWNlIpcICh1TdWJzY3JpcHRpb25TZXJ2",
            "aWNlQ2FwYWJpbGl0eRIYChBkZWZhdWx0X2xhbmd1YWdlGAEgAigJEmYKDnNl",
            "cnZpY2VfdGl0bGVzGAIgAygLMk4uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3Iu",
            "RGV2aWNlLlN1YnNjcmlwdGlvblNlcnZpY2VDYXBhYmlsaXR5LlN0cmluZ0Rp",
            "Y3Rpb25hcnkSbAoUc2VydmljZV9kZXNjcmlwdGlvbnMYAyADKAsyTi5Sb2Rl",
            "bS5Db21tb24uRGVzY3JpcHRvci5EZXZpY2UuU3Vic2NyaXB0aW9uU2Vydmlj",
            "ZUNhcGFiaWxpdHkuU3RyaW5nRGljdGlvbmFyeRIZChFzZXJ2aWNlX2ljb25f",
            "ZGF0YRgEIAIoDBIcChRzZXJ2aWNlX3JlZGlyZWN0X3VybBgFIAIoCRIpCiFz",
            "ZXJ2aWNlX2ludHJvZHVjdGlvbl9pbGx1c3RyYXRpb24YBiACKAwScwobc2Vy",
            "dmljZV9pbnRyb2R1Y3Rpb25fdGl0bGVzGAcgAygLMk4uUm9kZW0uQ29tbW9u",
            "LkRlc2NyaXB0b3IuRGV2aWNlLlN1YnNjcmlwdGlvblNlcnZpY2VDYXBhYmls",
            "aXR5LlN0cmluZ0RpY3Rpb25hcnkSeQohc2VydmljZV9pbnRyb2R1Y3Rpb25f",
            "ZGVzY3JpcHRpb25zGAggAygLMk4uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3Iu",
            "RGV2aWNlLlN1YnNjcmlwdGlvblNlcnZpY2VDYXBhYmlsaXR5LlN0cmluZ0Rp",
            "Y3Rpb25hcnkSFAoMYmVuZWZpdF9wYWdlGAsgASgJEhcKD2xlYXJuX21vcmVf",
            "cGFnZRgMIAEoCRJ5CiJzZXJ2aWNlX2ludHJvZHVjdGlvbl9pbGx1c3RyYXRp",
            "b25zGA8gAygLMk0uUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRGV2aWNlLlN1",
            "YnNjcmlwdGlvblNlcnZpY2VDYXBhYmlsaXR5LkJ5dGVzRGljdGlvbmFyeRJs",
            "ChVzZXJ2aWNlX2Jhbm5lcl9pbWFnZXMYECADKAsyTS5Sb2RlbS5Db21tb24u",
            "RGVzY3JpcHRvci5EZXZpY2UuU3Vic2NyaXB0aW9uU2VydmljZUNhcGFiaWxp",
            "dHkuQnl0ZXNEaWN0aW9uYXJ5EhgKEG5ld19iZW5lZml0X3BhZ2UYESABKAkS",
            "IQoZc3Vic2NyaXB0aW9uX2JlbmVmaXRfcGFnZRgSIAEoCRouChBTdHJpbmdE",
            "aWN0aW9uYXJ5EgsKA2tleRgBIAIoCRINCgV2YWx1ZRgCIAIoCRotCg9CeXRl",
            "c0RpY3Rpb25hcnkSCwoDa2V5GAEgAigJEg0KBXZhbHVlGAIgAigMQk8KLmNv",
            "bS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRvci5kZXZpY2VC",
            "HVN1YnNjcmlwdGlvblNlcnZpY2VDYXBhYmlsaXR5"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 of MessageTypes is the top-level message; the nested types are not in that list
        // and are read below from this descriptor instead.
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor = Descriptor.MessageTypes[0];
        // Fourteen names, matched to fields by position, so their order must follow the field
        // order in the descriptor, not alphabetical order.
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Builder>(internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor,
                new string[] { "DefaultLanguage", "ServiceTitles", "ServiceDescriptions", "ServiceIconData", "ServiceRedirectUrl", "ServiceIntroductionIllustration", "ServiceIntroductionTitles", "ServiceIntroductionDescriptions", "BenefitPage", "LearnMorePage", "ServiceIntroductionIllustrations", "ServiceBannerImages", "NewBenefitPage", "SubscriptionBenefitPage", });
        // NestedTypes keeps declaration order, and this code takes index 0 as StringDictionary and
        // index 1 as BytesDictionary. Their tables depend on that pairing, because each table is
        // typed to one nested class.
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__Descriptor = internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor.NestedTypes[0];
        // This table uses Key then Value, so those are the nested type's fields in that order.
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.StringDictionary.Builder>(internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_StringDictionary__Descriptor,
                new string[] { "Key", "Value", });
        // Reads index 1, the second nested type, from the same parent descriptor set above.
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__Descriptor = internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability__Descriptor.NestedTypes[1];
        internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary, global::Elravo.Common.Descriptor.Device.SubscriptionServiceCapability.Types.BytesDictionary.Builder>(internal__static_Elravo_Common_Descriptor_Device_SubscriptionServiceCapability_BytesDictionary__Descriptor,
                new string[] { "Key", "Value", });
        // There are no dependencies, so only this file's own registration runs, and it adds
        // nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // With an empty dependency array, linking needs no other descriptor, so this constructor
      // never triggers another descriptor class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
