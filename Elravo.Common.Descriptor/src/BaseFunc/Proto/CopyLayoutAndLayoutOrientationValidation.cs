/*
 * Builds the protocol buffer file descriptor for a message that pairs layout entries with layout
 * orientation entries, exposed as IsValid, ItemsLayout and ItemsLayoutOrientation. The static
 * constructor links the decoded Base64 bytes against two Element-namespace imports, and its
 * assigner then stores the file descriptor, selects the message descriptor and builds the accessor
 * table. The CopyLayoutElement import is shared with the other layout validation files. The
 * runtime runs its static constructor once, so whichever file is touched first builds it and the
 * rest reuse the same descriptor.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc.Proto
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CopyLayoutAndLayoutOrientationValidation {
    #region Extension registration
    /// <summary>
    /// No extensions are declared here, so the call adds nothing to the registry it receives.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.Builder> internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor if needed, so callers get the built descriptor
    /// instead of null. The runtime's static-constructor guarantee also keeps concurrent first
    /// reads from building it twice.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static CopyLayoutAndLayoutOrientationValidation() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ci5Db3B5TGF5b3V0QW5kTGF5b3V0T3JpZW50YXRpb25WYWxpZGF0aW9uLnBy",
            "b3RvEiBSb2RlbS5Db21tb24uRGVzY3JpcHRvci5CYXNlRnVuYxoXQ29weUxh",
            "eW91dEVsZW1lbnQucHJvdG8aIkNvcHlMYXlvdXRPcmllbnRhdGlvbkVsZW1l",
            "bnQucHJvdG8i2QEKKENvcHlMYXlvdXRBbmRMYXlvdXRPcmllbnRhdGlvblZh",
            "bGlkYXRpb24SEAoIaXNfdmFsaWQYASACKAgSQQoMaXRlbXNfbGF5b3V0GAIg",
            "AygOMisuUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuRWxlbWVudC5Db3B5TGF5",
            "b3V0ElgKGGl0ZW1zX2xheW91dF9vcmllbnRhdGlvbhgDIAMoDjI2LlJvZGVt",
            "LkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29weUxheW91dE9yaWVudGF0",
            "aW9uQlwKMGNvbS5icm90aGVyLnBucy5yb2RlbS5jb21tb24uZGVzY3JpcHRv",
            "ci5iYXNlZnVuY0IoQ29weUxheW91dEFuZExheW91dE9yaWVudGF0aW9uVmFs",
            "aWRhdGlvbg=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__Descriptor = Descriptor.MessageTypes[0];
        // The three names pair positionally with the descriptor's fields, with IsValid first and
        // ItemsLayoutOrientation last.
        internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation, global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.Builder>(internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__Descriptor,
                new string[] { "IsValid", "ItemsLayout", "ItemsLayoutOrientation", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutElement.RegisterAllExtensions(registry);
        global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.RegisterAllExtensions(registry);
        return registry;
      };
      // The library checks these descriptors against the imports recorded in the bytes, by count
      // and by name in order, so this array and the registry calls above change together.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Elravo.Common.Descriptor.Element.CopyLayoutElement.Descriptor,
            global::Elravo.Common.Descriptor.Element.CopyLayoutOrientationElement.Descriptor,
          }, assigner);
    }
    #endregion
  }
}
